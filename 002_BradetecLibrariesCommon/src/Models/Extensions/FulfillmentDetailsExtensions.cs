/*
 * Looks up per-SKU fulfillment info and localized strings on a FulfillmentDetails object,
 * returning null rather than throwing when the Info dictionary or the SKU is absent.
 */
using Bradetec.Libraries.Common.Models.Shipping;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class FulfillmentDetailsExtensions
    {
        public static FulfillmentInfo GetFulfillmentInfo(this FulfillmentDetails details, string sku)
        {
            if (details.Info == null) return null;

            if (!details.Info.ContainsKey(sku)) return null;

            return details.Info[sku];
        }

        public static string GetLocalization(this FulfillmentDetails details, string key)
        {
            // An empty culture makes GetValue skip the culture-specific match and return the first
            // entry whose name matches the key.
            return GetLocalization(details, key, string.Empty);
        }

        public static string GetLocalization(this FulfillmentDetails details, string key, string culture)
        {
            return details.Localizations.GetValue(key, culture);
        }
    }
}
