/*
 * Queries a FulfillmentResponse's SKU-to-fulfillment-type dictionary and treats a null dictionary
 * as empty.
 */
using System.Collections.Generic;
using System.Linq;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Shipping;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class FulfillmentResponseExtensions
    {
        public static FulfillmentType GetFulfillmentType(this FulfillmentResponse response, string sku)
        {
            // A null dictionary or an unknown SKU reports FulfillmentType.None instead of
            // throwing.
            if (response.Fulfillment == null) return FulfillmentType.None;

            if (!response.Fulfillment.ContainsKey(sku)) return FulfillmentType.None;

            return response.Fulfillment[sku];
        }

        public static List<string> GetSkusByFulfillmentType(this FulfillmentResponse response,
            FulfillmentType fulfillmentType)
        {
            if (response.Fulfillment == null) return new List<string>();

            // Every SKU whose mapped type equals the requested one is returned, in dictionary
            // enumeration order; no match gives an empty list.
            return response.Fulfillment.Where(f => f.Value == fulfillmentType)
                .Select(f => f.Key).ToList();
        }
    }
}
