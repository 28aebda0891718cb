/*
 * Extension methods that pull localized text and delivery estimates from a ShippingCostAndTime.
 * The estimate string is built from the localized title followed by the fulfillment estimate for a
 * SKU.
 */
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Helpers;
using Bradetec.Libraries.Common.Models.Shipping;
using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class ShippingCostAndTimeExtensions
    {
        public static string GetTitle(this ShippingCostAndTime shippingCostAndTime, string culture)
        {
            // The title is stored under the localization key "Title".
            return shippingCostAndTime.GetLocalization("Title", culture);
        }

        public static string GetLocalization(this ShippingCostAndTime shippingCostAndTime, string key)
        {
            // Looks up the key with an empty culture.
            return shippingCostAndTime.GetLocalization(key, string.Empty);
        }

        public static string GetLocalization(this ShippingCostAndTime shippingCostAndTime, string key, string culture)
        {
            return shippingCostAndTime.Localizations.GetValue(key, culture);
        }

        public static string GetEstimatedDateTime(this ShippingCostAndTime shippingCostAndTime, string sku, string culture)
        {
            return shippingCostAndTime.GetEstimatedDateTime(sku, culture, null);
        }
        public static string GetEstimatedDateTime(this ShippingCostAndTime shippingCostAndTime, string sku, string culture, Dictionary<FulfillmentDate, string> prefixes)
        {
            // When Details is missing, or no fulfillment info exists for the SKU, the result is an
            // empty string rather than a title with no estimate.
            if (shippingCostAndTime.Details == null)
                return string.Empty;

            var fulInfo = shippingCostAndTime.Details.GetFulfillmentInfo(sku);
            if (fulInfo == null)
                return string.Empty;

            var title = shippingCostAndTime.GetTitle(culture);
            // The estimate always uses the Remote fulfillment type, and prefixes may be null, as
            // the shorter overload passes. A title "Standard" with estimate "Mon" renders as
            // "Standard: Mon".
            var res = fulInfo.GetEstimatedDateTime(FulfillmentType.Remote, prefixes);
            return $"{title}: {res}";
        }
    }
}
