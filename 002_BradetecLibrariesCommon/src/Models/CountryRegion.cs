namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// Country of an address, by its two-letter ISO code.
    /// </summary>
    public class CountryRegion
    {
        public string IsoCode2 { get; set; }
    }
}
