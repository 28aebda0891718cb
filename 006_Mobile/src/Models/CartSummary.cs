/*
 * Carries the cart's totals, tax, tax rate, promo code and shipping method as preformatted strings
 * for display. Its auto-properties raise no change notifications.
 */
using MvvmHelpers;

namespace Mobile.Models
{
    public class CartSummary : ObservableObject
    {
        public string SubTotal { get; set; }
        public string Shipping { get; set; }
        public string PromoCode { get; set; }
        public string Tax { get; set; }
        public string Total { get; set; }
        public string TaxRate { get; set; }
        public string ShippingMethod { get; set; }

        public CartSummary()
        {
        }
    }
}
