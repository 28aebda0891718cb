using System;

namespace ExternalStrings
{
    /// <summary>
    /// Built-in source of the API base URL (ending with a slash) and subscription key, read from the
    /// settings EXTERNAL_API_URL and EXTERNAL_API_KEY; env is the ServiceEnvironment value.
    /// </summary>
    public class ExternalStringManager
    {
        public string ApiUrl(int env)
        {
            return Environment.GetEnvironmentVariable("EXTERNAL_API_URL") ?? "http://127.0.0.1:5000/api/";
        }

        public string ApiSubscriptionKey(int env)
        {
            return Environment.GetEnvironmentVariable("EXTERNAL_API_KEY") ?? string.Empty;
        }
    }
}
