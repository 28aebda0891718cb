/*
 * Reads values out of ApiDetails.Parameters. The two known keys are looked up by their enum names,
 * and every other key is returned as an extra parameter.
 */
using System;
using System.Collections.Generic;
using Bradetec.Libraries.ServiceApi.Enumerations;

namespace Bradetec.Libraries.ServiceApi.Extensions
{
    public static class ApiDetailsExtension
    {
        /// <summary>
        /// Throws KeyNotFoundException when the key is absent. GetApiDetails always adds it,
        /// possibly with a null value.
        /// </summary>
        public static string GetFunctionKey(this ApiDetails apiDetails)
            => apiDetails.Parameters[ApiParameter.FunctionKey.ToString()];
        
        public static string GetTenant(this ApiDetails apiDetails)
            => apiDetails.Parameters[ApiParameter.Tenant.ToString()];

        public static Dictionary<string, string> GetExtraParameters(this ApiDetails apiDetails)
        {
            var result = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> kvp in apiDetails.Parameters)
            {
                // TryParse is case-sensitive here, so "tenant" counts as extra. It also accepts
                // numeric strings such as "1", so those are dropped.
                if(!Enum.TryParse<ApiParameter>(kvp.Key, out _))
                    result.Add(kvp.Key, kvp.Value);
            }

            return result;
        }
    }
}
