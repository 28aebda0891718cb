// Stand-in for Microsoft.AppCenter.Analytics: events are kept in memory instead of being sent.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        internal static bool Enabled;

        public static List<KeyValuePair<string, IDictionary<string, string>>> Events { get; } = new List<KeyValuePair<string, IDictionary<string, string>>>();

        public static Task<bool> IsEnabledAsync() => Task.FromResult(Enabled);

        /// <summary>
        /// Events are recorded even while Enabled is false, whereas the App Center SDK drops events
        /// when Analytics is disabled or not started.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            lock (Events)
            {
                Events.Add(new KeyValuePair<string, IDictionary<string, string>>(name, properties));
            }
        }
    }
}
