/*
 * Wraps ILogger calls so callers holding an optional logger can log without their own null checks;
 * each method does nothing when the logger is null.
 */
using Microsoft.Extensions.Logging;
using System;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class LogHelper
    {
        public static void LogInformation(ILogger log, string message)
        {
            if (log == null)
            {
                return;
            }

            log.LogInformation(message);
        }

        public static void LogWarning(ILogger log, string message)
        {
            if (log == null)
            {
                return;
            }

            log.LogWarning(message);
        }

        public static void LogError(ILogger log, string message)
        {
            if (log == null)
            {
                return;
            }

            log.LogError(message);
        }

        public static void LogError(ILogger log, Exception ex, string message)
        {
            if (log == null)
            {
                return;
            }

            // The exception is handed to the logger separately from the message rather than being
            // folded into the text.
            log.LogError(ex, message);
        }
    }
}
