namespace Mobile.Models
{
    /// <summary>
    /// An address as the address check answers it.
    /// </summary>
    public class ShippingAddress
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string StateProvince { get; set; }
        public string PostalCode { get; set; }
    }
}
