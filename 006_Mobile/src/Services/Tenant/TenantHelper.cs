using System;
using System.Collections.Generic;

namespace Mobile.Services.Tenant
{
    /// <summary>
    /// Maps the region the platform head passes in to the retailer and its country.
    /// </summary>
    public static class TenantHelper
    {
        public const string AlrezaPhotosMobileUS = "AlrezaPhotosMobileUS";
        public const string AlrezaPhotosMobileCAN = "AlrezaPhotosMobileCAN";

        public static readonly Dictionary<RetailerCode, CountryCode> RetailerCodeToCountryCode = new Dictionary<RetailerCode, CountryCode>
        {
            { RetailerCode.Mirefen, CountryCode.CA },
            { RetailerCode.Weldenia, CountryCode.US },
            { RetailerCode.Cosus, CountryCode.US },
            { RetailerCode.Cosca, CountryCode.CA },
            { RetailerCode.Cosuk, CountryCode.GB },
            { RetailerCode.Picus, CountryCode.US }
        };

        /// <summary>
        /// The region is a retailer name in any letter case, e.g. "cosus".
        /// </summary>
        public static RetailerCode StringToRetailerCode(string region)
        {
            return (RetailerCode)Enum.Parse(typeof(RetailerCode), region.Trim(), true);
        }

        /// <summary>
        /// Canadian retailers upload to the Canadian photo centre, every other one to the US one.
        /// </summary>
        public static string GetAlrezaPhotoProvider(RetailerCode retailerCode)
        {
            return RetailerCodeToCountryCode[retailerCode] == CountryCode.CA ? AlrezaPhotosMobileCAN : AlrezaPhotosMobileUS;
        }
    }
}
