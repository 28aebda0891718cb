/*
 * Formats a DateTime as abbreviated month, two-digit day and four-digit year, and adds 12-hour
 * time with an AM/PM designator when includeTime is set.
 */
using System;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class DateTimeExtensions
    {
        public static string ConvertToString(this DateTime dateTime, bool includeTime)
        {
            var format = "MMM dd, yyyy";
            if (includeTime) format += " h:mm tt";

            return dateTime.ToString(format);
        }
    }
}
