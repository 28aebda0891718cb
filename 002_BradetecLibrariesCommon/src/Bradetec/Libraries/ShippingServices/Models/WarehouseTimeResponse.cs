/*
 * Warehouse timing response holding localized delivery-time text, several flags, a MinDate to
 * MaxDate window and a Prints date. Localized text is read through GetDeliveryTime rather than by
 * scanning DeliveryTime directly.
 */
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using System;
using System.Collections.Generic;

namespace Bradetec.Libraries.ShippingServices.Models
{
    public class WarehouseTimeResponse
    {
        public IList<Localization> DeliveryTime { get; set; }
        public bool FulfilledInStore { get; set; }
        public bool HasRTWItems { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public bool HasDFCPrints { get; set; }
        public DateTime Prints { get; set; }

        /// <summary>
        /// Forwards key and culture to the GetValue extension over DeliveryTime, so an empty
        /// culture leaves the fallback choice to GetValue.
        /// </summary>
        public string GetDeliveryTime(string key, string culture = "") => DeliveryTime.GetValue(key, culture);
    }
}
