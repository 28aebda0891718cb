using System.Collections.Generic;

namespace Mobile.Models.Functions
{
    /// <summary>
    /// The theme ids to check, per product SKU; the answer names each of them again with true or
    /// false.
    /// </summary>
    public class ValidateThemesRequest
    {
        public string Tenant { get; set; }
        public Dictionary<string, IList<string>> Themes { get; set; } = new Dictionary<string, IList<string>>();
    }
}
