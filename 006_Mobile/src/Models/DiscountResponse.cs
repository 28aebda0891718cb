using System.Collections.Generic;
using Bradetec.Libraries.Common.Models.Promo;

namespace Mobile.Models
{
    /// <summary>
    /// The promo engine's answer: the discounts per cart item, the codes applied and messages to
    /// show (title, text).
    /// </summary>
    public class DiscountResponse
    {
        public List<DiscountModel> Discounts { get; set; } = new List<DiscountModel>();
        public List<PromoCode> AppliedPromoCodes { get; set; } = new List<PromoCode>();
        public Dictionary<string, string> Message { get; set; } = new Dictionary<string, string>();
    }
}
