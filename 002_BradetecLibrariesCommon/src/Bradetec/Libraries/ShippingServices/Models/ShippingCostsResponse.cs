/*
 * Response wrapper that holds ShippingCostAndTime entries under string keys.
 */
using Bradetec.Libraries.Common.Models.Shipping;
using System.Collections.Generic;

namespace Bradetec.Libraries.ShippingServices.Models
{
    public class ShippingCostsResponse
    {
        /// <summary>
        /// This is a public field rather than a property, and it starts as an empty dictionary, so
        /// a new response has no null map, though callers can still replace it.
        /// </summary>
        public IDictionary<string, ShippingCostAndTime> ShippingCosts = new Dictionary<string, ShippingCostAndTime>();
    }
}
