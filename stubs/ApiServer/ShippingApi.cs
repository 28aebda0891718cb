// Stands in for the backend's address, tax, shipping, warehouse and store services, computed from the
// catalogue's tax table, postal code rules, shipping speeds and stores.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public partial class MainApi
    {
        private const int FulfillmentNone = -1, FulfillmentRemote = 0, FulfillmentInStore = 1, FulfillmentStore = 2;

        #region Address and tax
        /// <summary>Checks the postal code and region against the country's rules; a valid address comes
        /// back normalised as the one suggestion, with the region's tax rates as fractions.</summary>
        private Task<IResult> VerifyAddress(HttpContext context, JObject body)
        {
            var country = (body["CountryRegion"] as JObject)?.Str("IsoCode2").ToUpperInvariant();
            if (string.IsNullOrEmpty(country)) country = Tenant(body).Country;
            var line1 = body.Str("AddressLine1").Trim();
            var line2 = body.Str("AddressLine2").Trim();
            var city = body.Str("City").Trim();
            var region = body.Str("StateProvince").Trim().ToUpperInvariant();
            var postal = NormalisePostal(country, body.Str("PostalCode"));

            _catalogue.Tax.TryGetValue(country, out var tax);
            _catalogue.PostalCodes.TryGetValue(country, out var postalRule);
            bool regionKnown = tax != null && (tax.Regions.Count == 0 || tax.Regions.ContainsKey(region));
            bool valid = tax != null && line1.Length > 0 && city.Length > 0 && regionKnown
                && (postalRule == null || Regex.IsMatch(postal, postalRule));

            double taxRate = tax == null ? 0 : tax.Regions.TryGetValue(region, out var r) ? r : tax.Default;
            bool shippingTaxed = tax != null && (tax.ShippingTaxed.Contains("*") || tax.ShippingTaxed.Contains(region));
            var suggestion = new
            {
                AddressLine1 = TitleCase(line1),
                AddressLine2 = TitleCase(line2),
                City = TitleCase(city),
                StateProvince = region,
                PostalCode = postal,
                CountryRegion = new { IsoCode2 = country },
            };
            bool changed = suggestion.AddressLine1 != body.Str("AddressLine1") || suggestion.AddressLine2 != body.Str("AddressLine2")
                || suggestion.City != body.Str("City") || region != body.Str("StateProvince") || postal != body.Str("PostalCode");

            return Task.FromResult(Wire.Json(new
            {
                Valid = valid,
                Ambiguous = valid && changed,
                SuggestedAdds = valid ? new object[] { suggestion } : new object[0],
                TaxPercent = regionKnown ? taxRate : 0,
                ShippingTaxPercent = regionKnown && shippingTaxed ? taxRate : 0,
            }));
        }

        private static string NormalisePostal(string country, string postal)
        {
            var p = (postal ?? string.Empty).Trim().ToUpperInvariant();
            if ((country == "CA" || country == "GB") && p.Length > 3 && !p.Contains(' '))
                p = p.Substring(0, p.Length - 3) + " " + p.Substring(p.Length - 3);
            return p;
        }

        private static string TitleCase(string text)
            => string.IsNullOrEmpty(text) ? text : CultureInfo.InvariantCulture.TextInfo.ToTitleCase(text.ToLowerInvariant());
        #endregion

        #region Shipping to home
        /// <summary>Cost and delivery dates per speed (Standard, TwoDay, Overnight) for the products and
        /// quantities given; a speed's cost is waived above its free-shipping subtotal.</summary>
        private Task<IResult> ShippingCost(HttpContext context, JObject body)
        {
            var products = body.SkuQuantities("Products");
            var culture = Culture(body);
            var source = SourceDate(body);
            var unknown = products.Keys.Where(s => _catalogue.FindProduct(s).Product == null).ToList();
            if (products.Count == 0 || unknown.Any())
                return Task.FromResult(Wire.Bad("Unknown or missing products: " + string.Join(",", unknown)));

            decimal subtotal = products.Sum(p => TierPrices.Total(_catalogue.FindProduct(p.Key).Product.Tiers(true), p.Value));
            var costs = new Dictionary<string, object>();
            foreach (var speed in _catalogue.ShippingSpeeds)
            {
                var cost = speed.BaseCost + speed.PerItem * (products.Count - 1);
                if (speed.FreeOver > 0 && subtotal >= speed.FreeOver) cost = 0;
                var min = Wire.AddBusinessDays(source, speed.ProductionDays + speed.MinDays);
                var max = Wire.AddBusinessDays(source, speed.ProductionDays + speed.MaxDays);
                var title = new[] { Wire.Localization("Title", speed.Title, culture) };
                costs[speed.Name] = new
                {
                    Cost = (double)cost,
                    MinDate = min,
                    MaxDate = max,
                    Localizations = title,
                    DeliveryTime = new[] { Wire.Localization("Title", DateRange(min, max, culture), culture) },
                    Details = new
                    {
                        Info = products.Keys.ToDictionary(s => s, s => new { MinDate = min, MaxDate = max }),
                        Localizations = title,
                    },
                };
            }
            return Task.FromResult(Wire.Json(new { ShippingCosts = costs }));
        }

        private static DateTime SourceDate(JObject body)
        {
            return DateTime.TryParse(body.Str("SourceDate"), CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var date) ? date : DateTime.UtcNow;
        }

        private static string DateRange(DateTime min, DateTime max, string culture)
        {
            CultureInfo ci;
            try { ci = CultureInfo.GetCultureInfo(culture); } catch (CultureNotFoundException) { ci = CultureInfo.InvariantCulture; }
            return min.Date == max.Date ? min.ToString("ddd MMM d", ci) : min.ToString("ddd MMM d", ci) + " - " + max.ToString("ddd MMM d", ci);
        }
        #endregion

        #region Pick-up at a store
        private StoreInfo FindStore(string id)
            => _catalogue.Stores.FirstOrDefault(s => string.Equals(s.Id, (id ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));

        /// <summary>How an item reaches a pick-up location: printed in the store, sent to the store, or not at all.</summary>
        private int FulfillmentAt(StoreInfo store, string typeName)
        {
            if (store.InStore.Contains(typeName)) return FulfillmentInStore;
            if (store.ProductTypes.Contains(typeName)) return FulfillmentStore;
            return FulfillmentNone;
        }

        /// <summary>When the products can be picked up at the store: in-store products after the store's
        /// hours, the rest after a sent-to-store delivery.</summary>
        private Task<IResult> WarehouseTime(HttpContext context, JObject body)
        {
            var store = FindStore(body.Str("PickupLocation"));
            if (store == null)
                return Task.FromResult(Wire.NotFound("No such store."));
            var products = body.SkuQuantities("Products");
            var culture = Culture(body);
            var source = SourceDate(body);
            var types = products.Keys.Select(s => _catalogue.FindProduct(s)).Where(x => x.Product != null).ToList();
            if (types.Count != products.Count || types.Count == 0)
                return Task.FromResult(Wire.Bad("Unknown or missing products."));

            var ways = types.Select(t => FulfillmentAt(store, t.Type.Name)).ToList();
            if (ways.Contains(FulfillmentNone))
                return Task.FromResult(Wire.Bad("The store cannot fulfil every product."));

            var inStoreReady = source.AddHours(store.ReadyInHours);
            var sentReady = Wire.AddBusinessDays(source, 5);
            var min = ways.All(w => w == FulfillmentInStore) ? inStoreReady : sentReady;
            var max = ways.All(w => w == FulfillmentInStore) ? inStoreReady : Wire.AddBusinessDays(source, 7);
            var prints = types.Where(t => t.Type.Name == "Print").ToList();
            var printsInStore = prints.All(t => store.InStore.Contains("Print"));
            return Task.FromResult(Wire.Json(new
            {
                DeliveryTime = new[] { Wire.Localization("Title", "Ready for pick-up " + DateRange(min, max, culture), culture) },
                FulfilledInStore = ways.All(w => w == FulfillmentInStore),
                HasRTWItems = ways.Any(w => w == FulfillmentInStore),
                MinDate = min,
                MaxDate = max,
                HasDFCPrints = prints.Any() && !printsInStore,
                Prints = prints.Any() ? (printsInStore ? inStoreReady : sentReady) : default(DateTime),
            }));
        }

        /// <summary>Per SKU, how it is fulfilled at the pick-up location ("ShipToHome" or a store id).</summary>
        private Task<IResult> Fulfillment(HttpContext context, JObject body)
        {
            var tenant = Tenant(body);
            var location = body.Str("PickupLocation");
            var products = body.SkuQuantities("Products");
            var result = new Dictionary<string, int>();
            if (location.Equals("ShipToHome", StringComparison.OrdinalIgnoreCase))
            {
                foreach (var sku in products.Keys)
                {
                    var product = _catalogue.FindProduct(sku).Product;
                    result[sku] = tenant.ShipToHome && product != null && !string.IsNullOrWhiteSpace(product.ShipToHomeTierPrice)
                        ? FulfillmentRemote : FulfillmentNone;
                }
            }
            else
            {
                var store = FindStore(location);
                if (store == null)
                    return Task.FromResult(Wire.NotFound("No such pick-up location: " + location));
                foreach (var sku in products.Keys)
                {
                    var found = _catalogue.FindProduct(sku);
                    result[sku] = found.Product == null ? FulfillmentNone : FulfillmentAt(store, found.Type.Name);
                }
            }
            return Task.FromResult(Wire.Json(new { PickupLocation = location, Fulfillment = result }));
        }

        /// <summary>The tenant country's stores matching an address search (postal code prefix, city or
        /// name), else all of them.</summary>
        private Task<IResult> Stores(HttpContext context, JObject body)
        {
            var country = Tenant(body).Country;
            var baseUrl = Base(context);
            var stores = _catalogue.Stores.Where(s => s.Country == country).ToList();
            var query = body.Str("Address").Trim();
            var matches = stores.Where(s => query.Length > 0 && (
                s.PostalCode.Replace(" ", "").StartsWith(query.Replace(" ", "").Substring(0, Math.Min(3, query.Replace(" ", "").Length)), StringComparison.OrdinalIgnoreCase)
                || query.IndexOf(s.City, StringComparison.OrdinalIgnoreCase) >= 0
                || s.City.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0
                || s.PlaceName.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            var selected = body.Str("PickupLocation");
            return Task.FromResult(Wire.Json((matches.Any() ? matches : stores).Select(s => new
            {
                s.Id,
                StoreNumber = int.TryParse(s.Id, out var n) ? n : 0,
                s.PlaceName,
                s.AddressSummary,
                s.Street,
                s.City,
                s.Province,
                s.PostalCode,
                s.Country,
                s.Latitude,
                s.Longitude,
                s.Phone,
                s.ProductTypes,
                MapImage = baseUrl + "/content/images/map.jpg",
                Selected = s.Id == selected,
            })));
        }
        #endregion
    }
}
