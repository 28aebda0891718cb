/*
 * Request shape carrying a tenant, a source date kept as text, and a map from string keys to
 * integers.
 */
using System.Collections.Generic;

namespace Bradetec.Libraries.ShippingServices.Models
{
    public class ShippingCostRequest
    {
        public string Tenant { get; set; }
        public string SourceDate { get; set; }
        public IDictionary<string, int> Products { get; set; }
    }
}
