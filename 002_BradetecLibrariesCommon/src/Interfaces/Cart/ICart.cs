/*
 * Describes a cart: settable promo state and discounts, a read-only Total, and ToCartItemList
 * exposing its contents as ICartItem values.
 */
using Bradetec.Libraries.Common.Models;
using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Interfaces.Cart
{
    public interface ICart
    {
        bool HasPromoApplied { get; set; }
        string PromoCode { get; set; }
        double Total { get; }
        List<ICartItem> ToCartItemList();
        List<CartItemDiscount> Discounts { get; set; }
    }
}
