/*
 * Three calls, each posting a request to its own endpoint and deserialising the JSON answer. The
 * fulfilment call sends the full client details with the pickup location, order id and product
 * map. The shipping cost and warehouse time calls instead send the tenant context's code and the
 * current UTC time. Shipping costs arrive wrapped in an object, and only the inner map is
 * returned. Any exception inside a try goes to telemetry, and the call then answers null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Models.Shipping;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.ShippingServices.Models;
using Bradetec.Libraries.Telemetry.Interfaces;
using Newtonsoft.Json;

namespace Mobile.Services.Shipping
{
    /// <summary>
    /// Fulfilment, shipping cost and pickup time calls. Each returns null after a failure has been
    /// reported to telemetry.
    /// </summary>
    public class FulfillmentService : IFulfillmentService
    {
        private readonly IServiceApi _serviceApi;
        private readonly ITelemetryService _telemetryService;

        public FulfillmentService(IServiceApi serviceApi, ITelemetryService telemetryService)
        {
            _serviceApi = serviceApi;
            _telemetryService = telemetryService;
        }

        /// <summary>
        /// Adds what the fulfilment endpoint needs to the client fields; Products is assigned the
        /// caller's map as given.
        /// </summary>
        public class FulfillmentRequest : ClientDetails
        {
            public string PickupLocation { get; set; }
            public string OrderId { get; set; }
            public IDictionary<string, int> Products { get; set; }
        }

        /// <summary>
        /// Matches the outer shape of the shipping cost answer, a ShippingCosts property holding
        /// the map; it is private, and callers receive only that inner map.
        /// </summary>
        private class ShippingCostsAnswer
        {
            public Dictionary<string, ShippingCostAndTime> ShippingCosts { get; set; }
        }

        public async Task<FulfillmentResponse> GetFulfillment(string pickupLocation, IDictionary<string, int> products, string orderId)
        {
            // Client details are read on each call. Every field is copied across, unlike the order
            // history request.
            var clientDetails = App.MobileApp.ClientDetails;
            var request = new FulfillmentRequest
            {
                ClientId = clientDetails.ClientId,
                Tenant = clientDetails.Tenant,
                Culture = clientDetails.Culture,
                Platform = clientDetails.Platform,
                Version = clientDetails.Version,
                PickupLocation = pickupLocation,
                OrderId = orderId,
                Products = products
            };

            try
            {
                var result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.Fulfillment), request);
                return JsonConvert.DeserializeObject<FulfillmentResponse>(result);
            }
            catch (Exception ex)
            {
                // The value of the telemetry entry is the pickup location, or an empty string when
                // none was given, rather than an error marker.
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "FulfillmentService::GetFulfillment", pickupLocation ?? string.Empty } });
            }
            return null;
        }

        public async Task<IDictionary<string, ShippingCostAndTime>> GetShippingCosts(IDictionary<string, int> products)
        {
            // Tenant here is the tenant context's code as text, not the client's tenant. A null
            // tenant context throws here, before the try, so that exception reaches the caller.
            // SourceDate uses the round-trip "o" format with invariant culture, so the text does
            // not vary with the device's locale.
            var request = new ShippingCostRequest
            {
                Tenant = App.TenantContext.Code.ToString(),
                SourceDate = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture),
                Products = products
            };

            try
            {
                var result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.ShippingCost), request);
                // A body that deserialises to null, such as JSON null, also gives null through the
                // ?. operator, the same answer as a failure.
                return JsonConvert.DeserializeObject<ShippingCostsAnswer>(result)?.ShippingCosts;
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "FulfillmentService::GetShippingCosts", "Error" } });
            }
            return null;
        }

        public async Task<WarehouseTimeResponse> GetWarehouseTime(string pickupLocation, IDictionary<string, int> products)
        {
            // Built like the shipping cost request with the pickup location added; the same tenant
            // context rule applies before the try.
            var request = new WarehouseTimeRequest
            {
                Tenant = App.TenantContext.Code.ToString(),
                PickupLocation = pickupLocation,
                SourceDate = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture),
                Products = products
            };

            try
            {
                var result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.WarehouseTime), request);
                return JsonConvert.DeserializeObject<WarehouseTimeResponse>(result);
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "FulfillmentService::GetWarehouseTime", pickupLocation ?? string.Empty } });
            }
            return null;
        }
    }
}
