/*
 * Reads entries from an ApiDetails parameter map, using ApiParameter member names as keys, and
 * copies every entry whose key is not such a name into a new dictionary.
 */
using System;
using System.Collections.Generic;
using Bradetec.Libraries.ServiceApi.Enumerations;

namespace Bradetec.Libraries.ServiceApi
{
    public static class ApiDetailsExtension
    {
        public static string GetFunctionKey(this ApiDetails apiDetails)
        {
            // The enum name becomes the lookup key, so ApiParameter.FunctionKey looks up
            // "FunctionKey".
            return apiDetails.Parameters[ApiParameter.FunctionKey.ToString()];
        }

        public static string GetTenant(this ApiDetails apiDetails)
        {
            return apiDetails.Parameters[ApiParameter.Tenant.ToString()];
        }

        public static Dictionary<string, string> GetExtraParameters(this ApiDetails apiDetails)
        {
            Dictionary<string, string> extraParameters = new Dictionary<string, string>();

            foreach (KeyValuePair<string, string> item in apiDetails.Parameters)
            {
                // Matching is case-sensitive, and Enum.TryParse also accepts integer strings, so a
                // key such as "7" is left out too.
                if (!Enum.TryParse(item.Key, out ApiParameter apiParamater))
                {
                    extraParameters.Add(item.Key,item.Value);
                }
            }
            return extraParameters;
        }
    }
}
