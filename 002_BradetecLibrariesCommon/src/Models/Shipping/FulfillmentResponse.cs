using Bradetec.Libraries.Common.Enumerations;
using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Shipping
{
    /// <summary>
    /// How each SKU is fulfilled.
    /// </summary>
    public class FulfillmentResponse
    {
        public IDictionary<string, FulfillmentType> Fulfillment { get; set; }
    }
}
