/*
 * Each of the four public calls forwards to one generic Post along with its own endpoint. Post
 * builds a PromoRequest from the app's client details, the cart service's current cart and the
 * arguments, posts it as JSON and deserialises the answer to the requested type. Because the
 * request is built inside the try, a missing cart or client also ends in telemetry and a null
 * answer rather than a thrown exception. The recalculate call sends no promo code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Models.Promo;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Models;
using Mobile.Services.Cart;
using Newtonsoft.Json;

namespace Mobile.Services.Promo
{
    /// <summary>
    /// The promo engine: applies and removes codes, prices the cart again with the discounts
    /// held, and reads a gift card's balance. Every call sends the client, the shopper's email,
    /// the discounts held and, when asked, the cart's items. Null after a failure, which is
    /// reported to telemetry.
    /// </summary>
    public class PromoService : IPromoService
    {
        private readonly IServiceApi _serviceApi;
        private readonly ITelemetryService _telemetryService;
        private readonly ICartService _cartService;

        public PromoService(IServiceApi serviceApi, ITelemetryService telemetryService, ICartService cartService)
        {
            _serviceApi = serviceApi;
            _telemetryService = telemetryService;
            _cartService = cartService;
        }

        /// <summary>
        /// One cart line as the promo engine receives it; the prices are the cart's own values cast
        /// to double.
        /// </summary>
        public class PromoCartItem
        {
            public Guid Id { get; set; }
            public string Sku { get; set; }
            public int Quantity { get; set; }
            public double UnitPrice { get; set; }
            public double TotalPrice { get; set; }
        }

        /// <summary>
        /// Derives from the client fields so the client data and the promo data travel in one
        /// request object.
        /// </summary>
        public class PromoRequest : ClientDetails
        {
            public string PromoCode { get; set; }
            public string Email { get; set; }
            public List<PromoCartItem> Items { get; set; }
            public double ShippingCost { get; set; }
            public List<DiscountModel> Discounts { get; set; }
        }

        public Task<DiscountResponse> GetDiscountResponse(string promoCode, string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts) =>
            Post<DiscountResponse>(ApiService.ApplyPromo, promoCode, email, includeCart, culture, discounts);

        public Task<DiscountResponse> GetRemoveDiscountResponse(string promoCode, string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts) =>
            Post<DiscountResponse>(ApiService.RemovePromo, promoCode, email, includeCart, culture, discounts);

        public Task<DiscountResponse> GetRecalculateCartResponse(string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts) =>
            Post<DiscountResponse>(ApiService.RecalculateCart, null, email, includeCart, culture, discounts);

        public Task<Dictionary<string, string>> GetBalanceResponse(string promoCode, string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts) =>
            Post<Dictionary<string, string>>(ApiService.CheckBalance, promoCode, email, includeCart, culture, discounts);

        private PromoRequest BuildRequest(string promoCode, string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts)
        {
            var clientDetails = App.MobileApp.ClientDetails;
            // The cart is read at call time. Shipping cost is taken from it even when includeCart
            // is false, so only the item list is left out.
            var cart = _cartService.CurrentCart;
            // The code is trimmed and upper-cased with invariant rules, so " save10 " goes out as
            // "SAVE10", while a null code stays null. A given culture is sent by its name, such as
            // "fr-CA", and otherwise the client's culture is used. With includeCart each item
            // carries its relative quantity and the cart's unit and total price; without it the
            // list is empty, never null. A null discounts list is sent as an empty one.
            return new PromoRequest
            {
                ClientId = clientDetails.ClientId,
                Tenant = clientDetails.Tenant,
                Culture = culture?.Name ?? clientDetails.Culture,
                Platform = clientDetails.Platform,
                Version = clientDetails.Version,
                PromoCode = promoCode?.Trim().ToUpperInvariant(),
                Email = email,
                Items = includeCart
                    ? cart.GetAllItems().Select(p => new PromoCartItem
                    {
                        Id = p.Id,
                        Sku = p.ProductSku,
                        Quantity = p.RelativeQuantity,
                        UnitPrice = (double)cart.GetUnitPrice(p),
                        TotalPrice = (double)cart.GetTotalPrice(p)
                    }).ToList()
                    : new List<PromoCartItem>(),
                ShippingCost = (double)cart.ShippingCost,
                Discounts = discounts ?? new List<DiscountModel>()
            };
        }

        /// <summary>
        /// T must be a class so that the failure path can answer null. For example, the balance
        /// call asks for a string map and gets null if the body is not a JSON object of strings.
        /// </summary>
        private async Task<T> Post<T>(ApiService endpoint, string promoCode, string email, bool includeCart, CultureInfo culture, List<DiscountModel> discounts) where T : class
        {
            try
            {
                var request = BuildRequest(promoCode, email, includeCart, culture, discounts);
                var result = await _serviceApi.PostJson(App.GetApiDetails(endpoint), request);
                return JsonConvert.DeserializeObject<T>(result);
            }
            catch (Exception ex)
            {
                // The code logged is the raw argument before trimming, or an empty string if none
                // was given.
                await _telemetryService.TrackError(ex, new Dictionary<string, string>
                {
                    { "PromoService::" + endpoint, "Error" },
                    { "PromoCode", promoCode ?? string.Empty }
                });
            }
            return null;
        }
    }
}
