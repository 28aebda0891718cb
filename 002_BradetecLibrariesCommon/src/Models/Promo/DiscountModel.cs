/*
 * One promotion result for a cart item: its code and type, plus the discount per unit, on a
 * quantity, on shipping and in total.
 */
using System;

namespace Bradetec.Libraries.Common.Models.Promo
{
    /// <summary>
    /// A promotion applied to the item with the given Id.
    /// </summary>
    public class DiscountModel
    {
        public Guid Id { get; set; }
        public string PromoCode { get; set; }
        public PromoCodeType PromoCodeType { get; set; }
        public string PromoDescription { get; set; }
        public double DiscountUnitPrice { get; set; }
        /// <summary>
        /// This is an int, whereas CartItem.PromoDiscountQuanitity is a uint, so copying between
        /// them needs a cast.
        /// </summary>
        public int QuantityDiscounted { get; set; }
        public double ShippingDiscountPercent { get; set; }
        public bool Stackable { get; set; }
        public double TotalDiscount { get; set; }
        public double TotalityDiscount { get; set; }
    }
}
