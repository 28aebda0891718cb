/*
 * Starts AppCenter with Analytics and Crashes, then sends events, an error and an install-id query
 * through TelemetryService. It checks that they arrive in AppCenter's records unchanged and in
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Telemetry;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xunit;

namespace Mobile.Tests
{
    public class TelemetryTests
    {
        [Fact]
        public async Task EventsErrorsAndInstallIdReachAppCenterOnceStarted()
        {
            AppCenter.Start("android=test", typeof(Analytics), typeof(Crashes));
            var telemetry = new TelemetryService();
            // A fresh GUID in the name keeps events from other runs out of the filtered results
            // below.
            var name = "event-" + Guid.NewGuid();
            var error = new InvalidOperationException(name);

            await telemetry.TrackEvent(name, new Dictionary<string, string> { { "k", "v" } });
            await telemetry.TrackEvent(name, null);
            await telemetry.TrackError(error, null);

            // The event sent with null properties must be recorded with null properties, so its
            // "k" value reads as null, after the "v" event.
            Assert.Equal(new[] { "v", null }, Analytics.Events.Where(e => e.Key == name).Select(e => e.Value?["k"]));
            Assert.Contains(Crashes.Errors, e => e.Key == error);
            Assert.Equal(await AppCenter.GetInstallIdAsync(), await telemetry.GetInstallId());
        }
    }
}
