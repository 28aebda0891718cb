/*
 * Declares an async telemetry contract for recording named events and exceptions, each optionally
 * with string properties, and for obtaining an install identifier.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradetec.Libraries.Telemetry.Interfaces
{
    public interface ITelemetryService
    {
        Task TrackEvent(string name);

        Task TrackEvent(string name, Dictionary<string, string>? properties);

        Task TrackError(Exception exception);

        Task TrackError(Exception exception, Dictionary<string, string>? properties);

        Task<Guid> GetInstallId();
    }
}
