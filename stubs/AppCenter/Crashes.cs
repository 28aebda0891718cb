// Stand-in for Microsoft.AppCenter.Crashes: handled errors are kept in memory instead of being sent.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        internal static bool Enabled;

        public static List<KeyValuePair<Exception, IDictionary<string, string>>> Errors { get; } = new List<KeyValuePair<Exception, IDictionary<string, string>>>();

        public static Task<bool> IsEnabledAsync() => Task.FromResult(Enabled);

        /// <summary>
        /// Errors are recorded even while Enabled is false, whereas the App Center SDK drops errors
        /// when Crashes is disabled or not started.
        /// </summary>
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            lock (Errors)
            {
                Errors.Add(new KeyValuePair<Exception, IDictionary<string, string>>(exception, properties));
            }
        }
    }
}
