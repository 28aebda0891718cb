/*
 * Request shape like ShippingCostRequest plus a PickupLocation string, with SourceDate kept as
 * text.
 */
using System.Collections.Generic;

namespace Bradetec.Libraries.ShippingServices.Models
{
    public class WarehouseTimeRequest
    {
        public string Tenant { get; set; }
        public string PickupLocation { get; set; }
        public string SourceDate { get; set; }
        public IDictionary<string, int> Products { get; set; }
    }
}
