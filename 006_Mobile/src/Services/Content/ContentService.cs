/*
 * Makes three content calls, for categories, themes and theme validation. Each posts its request
 * to its own endpoint and deserializes the JSON reply into a model. The category and theme calls
 * wrap their lists in result objects, while validation returns its deserialized response directly.
 * On any exception, each call sends details from the request to telemetry and returns null. The
 * service API is resolved from App.Container when the object is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mobile.Models;
using Mobile.Helpers;
using Mobile.Models.Functions;
using Bradetec.Libraries.ServiceApi;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.Telemetry.Interfaces;
using Bradetec.Libraries.Common.Helpers;
using Newtonsoft.Json;
using Bradetec.Libraries.Common.Models.Shipping;
using Bradetec.Libraries.Common.Models.Content;

namespace Mobile.Services.Content
{
    internal class ContentService : IContentService
    {
        private readonly Bradetec.Libraries.ServiceApi.Interfaces.IServiceApi _serviceApi = App.Container.GetInstance<Bradetec.Libraries.ServiceApi.Interfaces.IServiceApi>();


        public async Task<GetContentResult> GetContentResult(GetContentRequest request)
        {
            try
            {
                string result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.ContentCategories), request);

                // A JSON null body still gives a result object, but with null Categories. Callers
                // therefore need to check both the result and its list.
                IList<Category> categories = JsonConvert.DeserializeObject<IList<Category>>(result);

                return new GetContentResult
                {
                    Categories = categories
                };

            }
            catch (Exception ex)
            {
                var errorDict = new Dictionary<string, string> {
                        { "ContentService::GetContentResult", "Error" },
                        { "ContentType", string.Join(",", request.Products)
                    }
                };

                var telemetryService = App.Container.GetInstance<ITelemetryService>();
                await telemetryService.TrackError(ex, errorDict);
            }

            return null;
        }

        public async Task<GetContentThemesResult> GetContentThemesResult(GetContentThemesRequest request)
        {
            try
            {
                string result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.ContentThemes), request);

                // As with categories, a null body gives a result whose Themes is null.
                IList<Theme> themes = JsonConvert.DeserializeObject<IList<Theme>>(result);

                return new GetContentThemesResult
                {
                    Themes = themes
                };

            }
            catch (Exception ex)
            {
                var errorDict = new Dictionary<string, string> {
                        { "ContentService::GetContentThemesResult", "Error" },
                        { "Category", request.Category.ToString() },
                        { "SubCategory", request.SubCategory.ToString() }
                };

                var telemetryService = App.Container.GetInstance<ITelemetryService>();
                await telemetryService.TrackError(ex, errorDict);
            }

            return null;


        }


        public async Task<ValidateThemesResponse> ValidateThemesResult(ValidateThemesRequest request)
        {
            try
            {
                string result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.ContentValidation), request);

                // A JSON null body returns null, which looks the same to the caller as a caught
                // failure.
                return JsonConvert.DeserializeObject<ValidateThemesResponse>(result);



            }
            catch (Exception ex)
            {
                var errorDict = new Dictionary<string, string> {
                        { "ContentService::ValidateThemesResult", "Error" }
                };

                var telemetryService = App.Container.GetInstance<ITelemetryService>();
                await telemetryService.TrackError(ex, errorDict);
            }

            return null;
        }
    }
}
