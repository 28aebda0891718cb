/*
 * Turns a fixed table of "code:name" strings into Region objects for the country given at
 * construction. The United States table is used for US and the Canada table for CA, and any other
 * country gets no regions. Each call builds a new list, so callers may change it without touching
 * the tables.
 */
using System.Collections.Generic;
using System.Linq;
using Mobile.Services.Tenant;

namespace Mobile.Services.Shipping
{
    /// <summary>
    /// The states or provinces of the tenant's country, for the address pickers; a country
    /// without them gives an empty list.
    /// </summary>
    public class RegionService : IRegionService
    {
        /// <summary>
        /// Each entry is split at its colon into code and name. A name must not hold a colon,
        /// because only the text between the first and second colons would be kept.
        /// </summary>
        private static readonly string[] UnitedStates =
        {
            "AL:Alabama", "AK:Alaska", "AZ:Arizona", "AR:Arkansas", "CA:California", "CO:Colorado",
            "CT:Connecticut", "DE:Delaware", "DC:District of Columbia", "FL:Florida", "GA:Georgia",
            "HI:Hawaii", "ID:Idaho", "IL:Illinois", "IN:Indiana", "IA:Iowa", "KS:Kansas",
            "KY:Kentucky", "LA:Louisiana", "ME:Maine", "MD:Maryland", "MA:Massachusetts",
            "MI:Michigan", "MN:Minnesota", "MS:Mississippi", "MO:Missouri", "MT:Montana",
            "NE:Nebraska", "NV:Nevada", "NH:New Hampshire", "NJ:New Jersey", "NM:New Mexico",
            "NY:New York", "NC:North Carolina", "ND:North Dakota", "OH:Ohio", "OK:Oklahoma",
            "OR:Oregon", "PA:Pennsylvania", "RI:Rhode Island", "SC:South Carolina",
            "SD:South Dakota", "TN:Tennessee", "TX:Texas", "UT:Utah", "VT:Vermont", "VA:Virginia",
            "WA:Washington", "WV:West Virginia", "WI:Wisconsin", "WY:Wyoming"
        };

        private static readonly string[] Canada =
        {
            "AB:Alberta", "BC:British Columbia", "MB:Manitoba", "NB:New Brunswick",
            "NL:Newfoundland and Labrador", "NS:Nova Scotia", "NT:Northwest Territories",
            "NU:Nunavut", "ON:Ontario", "PE:Prince Edward Island", "QC:Quebec",
            "SK:Saskatchewan", "YT:Yukon"
        };

        private readonly CountryCode _countryCode;

        public RegionService(CountryCode countryCode)
        {
            _countryCode = countryCode;
        }

        public List<Region> Get()
        {
            string[] regions;
            switch (_countryCode)
            {
                case CountryCode.US:
                    regions = UnitedStates;
                    break;
                case CountryCode.CA:
                    regions = Canada;
                    break;
                // Any other country code gives an empty list, not null.
                default:
                    regions = new string[0];
                    break;
            }

            // For example, "NY:New York" becomes Code "NY" and Name "New York"; the list keeps the
            // table's order.
            return regions.Select(r => r.Split(':')).Select(p => new Region { Code = p[0], Name = p[1] }).ToList();
        }
    }
}
