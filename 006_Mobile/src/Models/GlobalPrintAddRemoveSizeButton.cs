/*
 * A cart row that exposes a localized individual-photo label, read when each instance is created.
 */
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Localization.Resx;

namespace Mobile.Models
{
    class GlobalPrintAddRemoveSizeButton : CartCell
    {
        public string SinglePrints { get; } = AppResources.IndividualPhoto;
        public GlobalPrintAddRemoveSizeButton() : base() { }
    }
}
