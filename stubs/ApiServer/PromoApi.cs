// Stands in for the backend's promotion engine: applies, removes and recalculates the catalogue's promo
// codes against the cart lines sent, and tells gift-card balances.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public partial class MainApi
    {
        private const int PercentageOff = 2, AmountOff = 9, FreeShipping = 12, CreditBalance = 13;

        private class CartLine
        {
            public string Id;
            public string TypeName;
            public int Quantity;
            public decimal Total;
        }

        /// <summary>Cart lines from the request's Items, with the totals the app sends.</summary>
        private List<CartLine> Lines(JObject body)
        {
            var lines = new List<CartLine>();
            foreach (var o in (body.Get("Items") as JArray ?? new JArray()).OfType<JObject>())
            {
                var found = _catalogue.FindProduct(o.Str("Sku"));
                if (found.Product == null) continue;
                lines.Add(new CartLine
                {
                    Id = o.Str("Id"),
                    TypeName = found.Type.Name,
                    Quantity = o.Int(1, "Quantity"),
                    Total = (decimal?)o.Get("TotalPrice") ?? 0m,
                });
            }
            return lines;
        }

        private PromoInfo FindPromo(string code)
            => _catalogue.Promos.FirstOrDefault(p => string.Equals(p.Code, (code ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));

        private static List<JObject> SentDiscounts(JObject body)
            => (body.Get("Discounts") as JArray ?? new JArray()).OfType<JObject>().ToList();

        /// <summary>The discount models one code gives on these lines; creditLeft is what remains of the
        /// cart for balance codes.</summary>
        private class DiscountWire
        {
            public string Id { get; set; }
            public double DiscountUnitPrice { get; set; }
            public int QuantityDiscounted { get; set; }
            public string PromoCode { get; set; }
            public string PromoDescription { get; set; }
            public int PromoCodeType { get; set; }
            public bool Stackable { get; set; }
            public double TotalDiscount { get; set; }
            public double TotalityDiscount { get; set; }
            public double ShippingDiscountPercent { get; set; }
        }

        private static List<DiscountWire> Discounts(PromoInfo promo, List<CartLine> lines, ref decimal creditLeft)
        {
            var result = new List<DiscountWire>();
            DiscountWire Model(string id, decimal unit, int qty, decimal total, decimal totality, decimal shipping) => new DiscountWire
            {
                Id = id,
                DiscountUnitPrice = (double)unit,
                QuantityDiscounted = qty,
                PromoCode = promo.Code,
                PromoDescription = promo.Description,
                PromoCodeType = promo.Type,
                Stackable = promo.Stackable,
                TotalDiscount = (double)total,
                TotalityDiscount = (double)totality,
                ShippingDiscountPercent = (double)shipping,
            };
            switch (promo.Type)
            {
                case PercentageOff:
                    foreach (var line in lines)
                    {
                        var off = Math.Round(line.Total * promo.Percent / 100m, 2);
                        result.Add(Model(line.Id, line.Quantity == 0 ? 0 : Math.Round(off / line.Quantity, 4), line.Quantity, off, 0, 0));
                    }
                    break;
                case AmountOff:
                    var eligible = lines.Where(l => promo.ProductType == null || l.TypeName == promo.ProductType).ToList();
                    var quantity = eligible.Sum(l => l.Quantity);
                    var eligibleTotal = eligible.Sum(l => l.Total);
                    if (eligible.Count == 0 || quantity < promo.MinQuantity || eligibleTotal <= 0) break;
                    var amount = Math.Min(promo.Amount, eligibleTotal);
                    foreach (var line in eligible)
                    {
                        var share = Math.Round(amount * line.Total / eligibleTotal, 2);
                        result.Add(Model(line.Id, Math.Round(share / line.Quantity, 4), line.Quantity, share, 0, 0));
                    }
                    break;
                case FreeShipping:
                    result.Add(Model(Guid.Empty.ToString(), 0, 0, 0, 0, promo.ShippingPercent));
                    break;
                case CreditBalance:
                    var used = Math.Min(promo.Balance, Math.Max(0, creditLeft));
                    creditLeft -= used;
                    if (used > 0) result.Add(Model(Guid.Empty.ToString(), 0, 0, 0, used, 0));
                    break;
            }
            return result;
        }

        /// <summary>Recomputes the discounts of the codes, balance codes last, and answers the DiscountResponse.</summary>
        private IResult Respond(IEnumerable<string> codes, List<CartLine> lines, Dictionary<string, string> message)
        {
            var discounts = new List<DiscountWire>();
            var applied = new List<object>();
            decimal creditLeft = lines.Sum(l => l.Total);
            // Balance codes pay what is left after the other codes, whichever came first.
            foreach (var promo in codes.Select(FindPromo).Where(p => p != null).GroupBy(p => p.Code).Select(g => g.First()).OrderBy(p => p.Type == CreditBalance))
            {
                var models = Discounts(promo, lines, ref creditLeft);
                if (promo.Type != CreditBalance)
                    creditLeft -= models.Sum(m => (decimal)m.TotalDiscount);
                discounts.AddRange(models);
                applied.Add(new { promo.Code, promo.Description, PromoCodeType = promo.Type });
            }
            return Wire.Json(new { Discounts = discounts, AppliedPromoCodes = applied, Message = message });
        }

        private static List<string> SentCodes(JObject body)
            => SentDiscounts(body).Select(d => d.Str("PromoCode")).Where(c => c.Length > 0).Distinct(StringComparer.OrdinalIgnoreCase).ToList();

        private Task<IResult> ApplyPromo(HttpContext context, JObject body)
        {
            var code = body.Str("PromoCode");
            var promo = FindPromo(code);
            var codes = SentCodes(body);
            var lines = Lines(body);
            if (promo == null)
                return Task.FromResult(Respond(codes, lines, new Dictionary<string, string> { ["Promo code"] = $"\"{code}\" is not a valid code." }));
            var others = codes.Where(c => !c.Equals(promo.Code, StringComparison.OrdinalIgnoreCase)).Select(FindPromo).Where(p => p != null).ToList();
            if (others.Any() && (!promo.Stackable || others.Any(p => !p.Stackable)))
                return Task.FromResult(Respond(codes, lines, new Dictionary<string, string> { ["Promo code"] = $"\"{promo.Code}\" cannot be combined with the codes already applied." }));

            decimal probe = lines.Sum(l => l.Total);
            if (Discounts(promo, lines, ref probe).Count == 0)
                return Task.FromResult(Respond(codes, lines, new Dictionary<string, string> { ["Promo code"] = $"\"{promo.Code}\" does not apply to this cart." }));

            codes.Add(promo.Code);
            return Task.FromResult(Respond(codes, lines, new Dictionary<string, string> { [promo.Code] = promo.Description }));
        }

        private Task<IResult> RemovePromo(HttpContext context, JObject body)
        {
            var code = body.Str("PromoCode");
            var codes = SentCodes(body).Where(c => !c.Equals(code, StringComparison.OrdinalIgnoreCase)).ToList();
            return Task.FromResult(Respond(codes, Lines(body), new Dictionary<string, string> { ["Promo code"] = $"\"{code}\" was removed." }));
        }

        private Task<IResult> RecalculateCart(HttpContext context, JObject body)
            => Task.FromResult(Respond(SentCodes(body), Lines(body), new Dictionary<string, string>()));

        /// <summary>Title and text pairs: a balance code's remaining balance after what the sent discounts use.</summary>
        private Task<IResult> CheckBalance(HttpContext context, JObject body)
        {
            var code = body.Str("PromoCode");
            var promo = FindPromo(code);
            if (promo == null || promo.Type != CreditBalance)
                return Task.FromResult(Wire.NotFound("No balance for this code."));
            var used = SentDiscounts(body)
                .Where(d => d.Str("PromoCode").Equals(promo.Code, StringComparison.OrdinalIgnoreCase))
                .Sum(d => (decimal?)d.Get("TotalityDiscount") ?? 0m);
            var culture = Culture(body);
            return Task.FromResult(Wire.Json(new Dictionary<string, string>
            {
                [promo.Description + " " + promo.Code] = "Remaining balance: " + Money(promo.Balance - used, culture),
            }));
        }
    }
}
