/*
 * Three public calls share one private Get that differs only by endpoint. Get builds a request
 * from the app's current client details and the order id, posts it as JSON and deserialises the
 * answer into an OrderDetailsResponse. Any exception, from the post or from deserialisation, goes
 * to telemetry tagged with the endpoint and order id, and the call then answers null, so callers
 * must check for null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Models.Functions;
using Newtonsoft.Json;

namespace Mobile.Services.Order
{
    /// <summary>
    /// One order of the client: its details, its payment or the state of its items. Each call
    /// returns null after a failure, which is reported to telemetry.
    /// </summary>
    public class OrderDetailsService : IOrderDetailsService
    {
        private readonly IServiceApi _serviceApi;
        private readonly ITelemetryService _telemetryService;

        public OrderDetailsService(IServiceApi serviceApi, ITelemetryService telemetryService)
        {
            _serviceApi = serviceApi;
            _telemetryService = telemetryService;
        }

        public Task<OrderDetailsResponse> GetDetailsForOrder(string orderId) => Get(ApiService.OrderDetails, orderId);

        public Task<OrderDetailsResponse> GetPaymentDetailsForOrder(string orderId) => Get(ApiService.PaymentDetails, orderId);

        public Task<OrderDetailsResponse> GetItemDetailsForOrder(string orderId) => Get(ApiService.OrderItemDetails, orderId);

        private async Task<OrderDetailsResponse> Get(ApiService endpoint, string orderId)
        {
            // Client details are read from the app on each call rather than at construction, so a
            // change of client between calls is picked up.
            var request = new OrderDetailsRequest(App.MobileApp.ClientDetails, orderId);
            try
            {
                var result = await _serviceApi.PostJson(App.GetApiDetails(endpoint), request);
                return JsonConvert.DeserializeObject<OrderDetailsResponse>(result);
            }
            catch (Exception ex)
            {
                // The endpoint value is appended as text to the key, so telemetry tells the
                // details, payment and item calls apart.
                await _telemetryService.TrackError(ex, new Dictionary<string, string>
                {
                    { "OrderDetailsService::" + endpoint, "Error" },
                    { "OrderId", orderId ?? string.Empty }
                });
            }
            return null;
        }
    }
}
