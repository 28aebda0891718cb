/*
 * Forwards events and exceptions to App Center Analytics and Crashes, and fetches the App Center
 * install id. Every method first checks RunningInProduction, then awaits the relevant module's
 * enabled check, and only then makes the synchronous App Center call. When a check fails, the
 * tracking methods do nothing and GetInstallId returns a fresh random Guid instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Telemetry.Interfaces;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace Bradetec.Libraries.Telemetry
{
    public class TelemetryService: ITelemetryService
    {
        public async Task TrackEvent(string name, Dictionary<string, string>? properties)
        {
            if (!RunningInProduction()) return;
            // ConfigureAwait(false) lets the rest of the method run without returning to the
            // caller's synchronization context; if the Analytics module is disabled, the event is
            // dropped without any error.
            if (await Analytics.IsEnabledAsync().ConfigureAwait(false))
            {
                // A null properties dictionary falls back to the name-only overload instead of
                // passing null through.
                if (properties != null)
                {
                    Analytics.TrackEvent(name, properties);
                }
                else
                {
                    Analytics.TrackEvent(name);
                }
            }
        }

        public async Task TrackEvent(string name)
        {
            if (!RunningInProduction()) return;
            if (await Analytics.IsEnabledAsync().ConfigureAwait(false))
            {
                Analytics.TrackEvent(name);
            }
        }

        public async Task TrackError(Exception exception)
        {
            if (!RunningInProduction()) return;
            if (await Crashes.IsEnabledAsync().ConfigureAwait(false))
            {
                Crashes.TrackError(exception);
            }
        }

        public async Task TrackError(Exception exception, Dictionary<string, string>? properties)
        {
            if (!RunningInProduction()) return;
            if (await Crashes.IsEnabledAsync().ConfigureAwait(false))
            {
                if (properties != null)
                {
                    Crashes.TrackError(exception, properties);
                }
                else
                {
                    Crashes.TrackError(exception);
                }
            }
        }
        
        public async Task<Guid> GetInstallId()
        {
            if(!RunningInProduction()) {
                return Guid.NewGuid();
            }
            if (! await AppCenter.IsEnabledAsync().ConfigureAwait(false))
            {
                return Guid.NewGuid();
            }

            var installId = await AppCenter.GetInstallIdAsync();
            
            // GetInstallIdAsync yields a nullable Guid; when it has no value, a new random Guid is
            // returned, so the result differs on each such call.
            return installId ?? Guid.NewGuid();
        }

        private static bool RunningInProduction()
        {
            return true;
        }
    }
}
