/*
 * Promo engine calls: apply a code, remove a code, price the cart again and read a code's balance.
 * Each takes the shopper's email, a culture, the discounts already held and whether to send the
 * cart's items; the balance call answers a string map.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Promo;
using Mobile.Models;

namespace Mobile.Services.Promo
{
    public interface IPromoService
    {
        Task<DiscountResponse> GetDiscountResponse(string promoCode, string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts);
        Task<DiscountResponse> GetRemoveDiscountResponse(string promoCode, string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts);
        Task<DiscountResponse> GetRecalculateCartResponse(string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts);
        Task<Dictionary<string, string>> GetBalanceResponse(string promoCode, string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts);
    }
}
