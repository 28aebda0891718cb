/*
 * ShippingOption describes one shipping speed with localized text and a day range, while
 * ShippingCostAndTime holds a cost, concrete minimum and maximum dates, FulfillmentDetails and
 * localized text. Both keep their text as Localization lists, and ShippingCostAndTime resolves
 * entries through the GetValue extension.
 */
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using System;
using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Shipping
{
    public class ShippingOption
    {
        public ShippingOptionType Type;
        public IList<Localization> DeliveryTime;
        public IList<Localization> Localizations;
        public int MinDays;
        public int MaxDays;

        /// <summary>
        /// Parameters take localizations before deliveryTime, the reverse of the field order; both
        /// share a type, so a swapped positional call still compiles.
        /// </summary>
        public ShippingOption(ShippingOptionType type, IList<Localization> localizations, IList<Localization> deliveryTime, int minDays, int maxDays)
        {
            Type = type;
            Localizations = localizations;
            DeliveryTime = deliveryTime;
            MinDays = minDays;
            MaxDays = maxDays;
        }
    }

    public class ShippingCostAndTime
    {
        public IList<Localization> DeliveryTime { get; set; }
        public IList<Localization> Localizations { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public double Cost { get; set; }
        public FulfillmentDetails Details { get; set; }

        /// <summary>
        /// Both lookups delegate to GetValue and differ only in which list they read.
        /// </summary>
        public string GetLocalization(string key, string culture = "") => Localizations.GetValue(key, culture);
        public string GetDeliveryTime(string key, string culture = "") => DeliveryTime.GetValue(key, culture);
    }
}
