/*
 * Address payload for a verification request, implementing ICivicAddress; it can be built empty or
 * filled from an order customer's fields.
 */
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Interfaces;
using Bradetec.Libraries.Common.Models.Order;
using Newtonsoft.Json;

namespace Mobile.Models.Functions
{
    public class VerifyAddressRequest : ICivicAddress
    {
        #region JsonProperties
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string Building { get; set; }
        public string City { get; set; }
        public CountryRegion CountryRegion { get; set; }
        public string StateProvince { get; set; }
        public string PostalCode { get; set; }
        #endregion

        public VerifyAddressRequest() { }

        /// <summary>
        /// Copies street, city, postal code and province, leaves AddressLine3 and Building null,
        /// and stores the customer's Country as CountryRegion.IsoCode2; a null customerInfo throws
        /// NullReferenceException.
        /// </summary>
        public VerifyAddressRequest(JALVIBEXOrderCustomer customerInfo)
        {
            AddressLine1 = customerInfo.Street;
            AddressLine2 = customerInfo.Street2;
            City = customerInfo.City;
            PostalCode = customerInfo.PostalCode;
            StateProvince = customerInfo.Province;
            CountryRegion = new CountryRegion() { IsoCode2 = customerInfo.Country };
        }
    }
}
