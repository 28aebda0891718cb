/*
 * Posts a cancel request for the chosen items of an order to the cancel endpoint and reduces the
 * outcome to a boolean. The answer is true once the post completes without throwing, and the
 * response body is never read. Any exception is first sent to telemetry with the order id and the
 * call then answers false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Models.Functions;

namespace Mobile.Services.Order
{
    /// <summary>
    /// Cancels items of a placed order. False when the request failed, which is reported to
    /// telemetry.
    /// </summary>
    public class OrderCancelService : IOrderCancelService
    {
        private readonly IServiceApi _serviceApi;
        private readonly ITelemetryService _telemetryService;

        public OrderCancelService(IServiceApi serviceApi, ITelemetryService telemetryService)
        {
            _serviceApi = serviceApi;
            _telemetryService = telemetryService;
        }

        public async Task<bool> CancelOrders(ClientDetails clientDetails, string orderId, string[] itemIds)
        {
            var request = new CancelOrderItemsRequest(clientDetails, orderId, itemIds);
            try
            {
                await _serviceApi.PostJson(App.GetApiDetails(ApiService.CancelOrderItems), request);
                return true;
            }
            catch (Exception ex)
            {
                // An absent order id is logged as an empty string, so the telemetry dictionary
                // never holds a null value.
                await _telemetryService.TrackError(ex, new Dictionary<string, string>
                {
                    { "OrderCancelService::CancelOrders", "Error" },
                    { "OrderId", orderId ?? string.Empty }
                });
            }
            return false;
        }
    }
}
