/*
 * Civic address contract: three address lines, building, city and state or province as strings,
 * plus a CountryRegion.
 */
namespace Bradetec.Libraries.Common.Models.Interfaces
{
    public interface ICivicAddress
    {
        string AddressLine1 { get; set; }
        string AddressLine2 { get; set; }
        string AddressLine3 { get; set; }
        string Building { get; set; }
        string City { get; set; }
        CountryRegion CountryRegion { get; set; }
        string StateProvince { get; set; }
    }
}
