using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Interfaces.Cart;
using System;

namespace Bradetec.Libraries.Common.Models.Cart
{
    /// <summary>
    /// Common part of the cart items. UnitPrice is the regular price of one item; the totals are
    /// worked out from it, the quantity, the promotion and the extra item.
    /// </summary>
    public abstract class CartItem : ICartItem
    {
        public string Sku { get; set; }
        public int Quantity { get; set; }
        public int TotalQuantity => Quantity + (ExtraInfo?.TotalQuantity ?? 0);
        public Guid Id { get; set; } = Guid.NewGuid();
        public double UnitPrice { get; set; }
        public double TotalPrice => Price + (ExtraInfo?.TotalPrice ?? 0);
        public double BasePrice { get; set; }
        public double PromoPrice { get; set; }
        public double PromoDiscount { get; set; }
        public uint PromoDiscountQuanitity { get; set; }
        public string PromoName { get; set; }
        public string PromoCode { get; set; }
        public bool PromoPriceActive => PricingType == PricingType.Promotion;
        public double RegularPrice => UnitPrice * Quantity;
        public bool HasExtraItems => ExtraInfo != null;
        public double Price => PromoPriceActive ? PromoPrice : RegularPrice;
        public DateTime Date { get; set; }
        public string PreviewImageURL { get; set; }
        public ICartItem ExtraInfo { get; set; }
        public FulfillmentType FulfillmentType { get; set; }
        public PricingType PricingType { get; set; }
        public string ExternalId { get; set; }
        public bool HasPromotion => !string.IsNullOrWhiteSpace(PromoCode);
    }
}
