/*
 * Builds endpoint details and posts JSON to the service. GetApiDetails joins a per-environment
 * base URL with the service path and stores the key and tenant. PostJson serializes the content,
 * adds the key header and an optional bearer token, and returns the response body. URLs and keys
 * come from a custom IStringManager when one is set, otherwise from a lazily created
 * ExternalStringManager. Both managers and the handler are static and shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Extensions;
using Bradetec.Libraries.ServiceApi.Interfaces;
using ExternalStrings;
using Newtonsoft.Json;

namespace Bradetec.Libraries.ServiceApi
{
    public class ServiceApi : IServiceApi
    {
        private static ExternalStringManager _stringManager;
        /// <summary>
        /// Static, so setting it on any instance changes lookups for all instances. It takes
        /// precedence over _stringManager.
        /// </summary>
        private static IStringManager _customStringManager;

        /// <summary>
        /// Each client is created with disposeHandler false, so disposing a client leaves this
        /// handler usable for later posts.
        /// </summary>
        private static readonly HttpClientHandler _handler = new HttpClientHandler();

        public void SetCustomStringManager(IStringManager stringManager)
        {
            _customStringManager = stringManager;
        }

        public ApiDetails GetApiDetails(ApiService endpoint, ServiceEnvironment env, string tenant)
        {
            // Example: Orders in Production gives the base URL plus "Orders", with the key stored
            // under "FunctionKey".
            return new ApiDetails
            {
                Url = GetApiUrl(endpoint, env),
                Parameters = new Dictionary<string, string> {
                    {ApiParameter.FunctionKey.ToString(), GetApiKey(env)},
                    {ApiParameter.Tenant.ToString(), tenant},
                }
            };
        }

        public Task<string> PostJson(ApiDetails apiDetails, object content)
        {
            return PostJson(apiDetails, content, string.Empty);
        }

        public async Task<string> PostJson(ApiDetails apiDetails, object content, string token)
        {
            // Fails before any content is built. GetFunctionKey below throws if the FunctionKey
            // entry is missing.
            if (string.IsNullOrWhiteSpace(apiDetails.Url))
                throw new Exception("Endpoint not specified!");

            var postContent = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8, "application/json");
            var functionKey = apiDetails.GetFunctionKey();
            if (!string.IsNullOrWhiteSpace(functionKey))
                postContent.Headers.Add("Ocp-Apim-Subscription-Key", functionKey);


            using (var client = new HttpClient(_handler, false))
            {
                // Set on a fresh client for each call, so a token from one post never carries over
                // into another.
                client.DefaultRequestHeaders.Authorization = string.IsNullOrWhiteSpace(token)
                    ? null
                    : new AuthenticationHeaderValue("Bearer", token);

                using (HttpResponseMessage response = await client.PostAsync(apiDetails.Url, postContent).ConfigureAwait(false))
                {
                    // Throws HttpRequestException on a non-success status, so callers only receive
                    // bodies from successful responses.
                    response.EnsureSuccessStatusCode();

                    using (HttpContent responseContent = response.Content)
                    {
                        return await responseContent.ReadAsStringAsync();
                    }
                }
            }
        }

        void AddAdditionalHeaders(StringContent postContent, ApiDetails apiDetails)
        {
            var content = apiDetails.GetExtraParameters();
            foreach (KeyValuePair<string, string> kvp in content)
            {
                postContent.Headers.Add(kvp.Key, kvp.Value);
            }
        } 

        private void InitStringManager()
        {
            // Creates the default manager only when no custom manager is set and none was created
            // earlier.
            if (_customStringManager == null && _stringManager == null)
                _stringManager = new ExternalStringManager();
        }

        string GetApiUrl(ApiService endpoint, ServiceEnvironment env)
        {
            InitStringManager();
            // A custom manager wins whenever it is set, even if the default one was created
            // earlier.
            if (_customStringManager == null)
                return _stringManager.ApiUrl((int) env) + endpoint.GetString();

            return _customStringManager.GetApiUrl(env) + endpoint.GetString();
        }

        string GetApiKey(ServiceEnvironment env)
        {
            InitStringManager();
            if (_customStringManager == null)
                return _stringManager.ApiSubscriptionKey((int) env);
            return _customStringManager.GetApiKey(env);
        }

        public static string FormatApiUrl(string address, string port) => FormatApiUrl("http", address, port);

        public static string FormatApiUrl(string service, string address, string port)
        {
            return $"{service}://{address}:{port}/api/";
        }
    }
}
