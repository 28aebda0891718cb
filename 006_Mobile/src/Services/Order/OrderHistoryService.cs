/*
 * Builds an orders request from only the tenant and client id of the given client details, posts
 * it to the orders endpoint and deserialises the JSON answer. On any exception inside the try the
 * error goes to telemetry with the client id, and the call answers null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Models.Functions;
using Newtonsoft.Json;

namespace Mobile.Services.Order
{
    /// <summary>
    /// The orders the client has placed. Null after a failure, which is reported to telemetry.
    /// </summary>
    public class OrderHistoryService : IOrderHistoryService
    {
        private readonly IServiceApi _serviceApi;
        private readonly ITelemetryService _telemetryService;

        public OrderHistoryService(IServiceApi serviceApi, ITelemetryService telemetryService)
        {
            _serviceApi = serviceApi;
            _telemetryService = telemetryService;
        }

        public async Task<GetOrdersResponse> GetOrderHistory(ClientDetails clientDetails)
        {
            // Culture, platform and version of the client are not sent. A null clientDetails
            // throws here, before the try, so that exception reaches the caller instead of
            // telemetry.
            var request = new GetOrdersRequest { Tenant = clientDetails.Tenant, ClientId = clientDetails.ClientId };
            try
            {
                var result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.Orders), request);
                return JsonConvert.DeserializeObject<GetOrdersResponse>(result);
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string>
                {
                    { "OrderHistoryService::GetOrderHistory", "Error" },
                    { "ClientId", clientDetails.ClientId.ToString() }
                });
            }
            return null;
        }
    }
}
