/*
 * Gets a token by posting client details to the GenerateJwt endpoint and returns the response text
 * unchanged. On an exception it records the error with the client's ClientId to telemetry and
 * returns null. The service API is resolved from App.Container when the object is created.
 */
using System;
using System.Collections.Generic;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.ServiceApi;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Newtonsoft.Json;
using Bradetec.Libraries.Telemetry.Interfaces;
using System.Threading.Tasks;

namespace Mobile.Services.Config
{
    class JwtService : IJwtService
    {
        private readonly IServiceApi _serviceApi = App.Container.GetInstance<IServiceApi>();


        public async Task<string> GetToken(ClientDetails clientDetails)
        {

            try
            {


                string result = await _serviceApi.PostJson(
                    App.GetApiDetails(ApiService.GenerateJwt),clientDetails);

                // A non-null response is returned as raw text, without any parsing.
                if(result != null)
                {
                    return result;                  

                }

                return null;
            }
            catch (Exception ex)
            {

                var error = new Dictionary<string, string> {
                        { "ConfigService::GetToken", "Error" },
                        { "ClientID", clientDetails.ClientId.ToString()
                    }
                };

                var telemetry = App.Container.GetInstance<ITelemetryService>();
                await telemetry.TrackError(ex, error);
            }

            return null;

        }




    }
}
