using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Shipping
{
    /// <summary>
    /// Fulfilment dates per SKU, with the texts that describe them.
    /// </summary>
    public class FulfillmentDetails
    {
        public IDictionary<string, FulfillmentInfo> Info { get; set; }
        public ICollection<Localization> Localizations { get; set; }
    }
}
