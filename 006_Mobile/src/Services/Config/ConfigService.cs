/*
 * Fetches settings by posting client details to the endpoint given at construction. The JSON
 * object it gets back becomes a string-keyed dictionary wrapped in a ConfigResponseModel. It
 * returns null when the body deserializes to null or when any exception occurs, and exceptions are
 * also reported to telemetry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.ServiceApi;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry.Interfaces;
using Newtonsoft.Json;

namespace Mobile.Services.Config
{


    public class ConfigService : IConfigService
    {
        private readonly IServiceApi _serviceApi;
        private readonly ApiDetails _apiDetails;

        private readonly ITelemetryService _telemetryService;

        public ConfigService(IServiceApi serviceApi, ApiDetails apiDetails, ITelemetryService telemetryService)
        {
            _serviceApi = serviceApi;
            _apiDetails = apiDetails;
            _telemetryService = telemetryService;
        }

        public async Task<ConfigResponseModel> GetSettings(ClientDetails clientDetails)
        {

            try
            {
                string result = await _serviceApi.PostJson(_apiDetails, clientDetails);

                // A JSON null body gives a null dictionary and so a null result. A body that is
                // not an object throws and ends in the catch block.
                var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(result);
                if (settings != null)
                {
                    return new ConfigResponseModel
                    {
                        Settings = settings
                    };
                }
                  

            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex,
                    new Dictionary<string, string> {
                        { "SettingsService::GetSettingsForTenant", "Error" }  
                });
            }



            // Reached only after the null-settings case or a caught exception.
            return null;

        }

    }
}
