/*
 * Turns a FulfillmentInfo's minimum and maximum dates into display text. GetEstimatedDateTime
 * shows a single date when both dates are equal and a "min - max" range otherwise. Each date is
 * formatted through GetDateTimeString, GetDateTime and ConvertToString. An optional
 * caller-supplied prefix, keyed by Single or Range, goes in front.
 */
using System;
using System.Collections.Generic;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Shipping;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class FulfillmentInfoExtensions
    {
        public static DateTime GetDateTime(this FulfillmentInfo fulfillmentInfo, FulfillmentDateType dateType)
        {
            // Null info and any date type other than Min or Max both yield default(DateTime)
            // rather than throwing.
            if (fulfillmentInfo == null) return new DateTime();

            if (dateType == FulfillmentDateType.Min) return fulfillmentInfo.MinDate;

            if (dateType == FulfillmentDateType.Max) return fulfillmentInfo.MaxDate;

            return new DateTime();
        }

        public static string GetDateTimeString(this FulfillmentInfo fulfillmentInfo, FulfillmentDateType dateType,
            bool includeTime)
        {
            var dateTime = fulfillmentInfo.GetDateTime(dateType);

            return dateTime.ConvertToString(includeTime);
        }

        public static string GetEstimatedDateTime(this FulfillmentInfo fulfillmentInfo, FulfillmentType fulfillmentType)
        {
            return GetEstimatedDateTime(fulfillmentInfo, fulfillmentType, null);
        }

        public static string GetEstimatedDateTime(this FulfillmentInfo fulfillmentInfo,
            FulfillmentType fulfillmentType, Dictionary<FulfillmentDate, string> prefixes)
        {
            // Only store fulfillment includes the time of day in the formatted dates.
            var isStore = fulfillmentType == FulfillmentType.Store;

            string prefix;
            string date;

            // Unlike GetDateTime, this reads MinDate directly, so fulfillmentInfo must not be null
            // here.
            if (fulfillmentInfo.MinDate == fulfillmentInfo.MaxDate)
            {
                prefix = GetPrefix(prefixes, FulfillmentDate.Single);
                date = fulfillmentInfo.GetDateTimeString(FulfillmentDateType.Min, isStore);
            }
            else
            {
                var minDate = fulfillmentInfo.GetDateTimeString(FulfillmentDateType.Min, isStore);
                var maxDate = fulfillmentInfo.GetDateTimeString(FulfillmentDateType.Max, isStore);

                prefix = GetPrefix(prefixes, FulfillmentDate.Range);
                date = minDate + " - " + maxDate;
            }

            // A blank or whitespace prefix is dropped, so the result is only the date text, such
            // as "min - max", with no leading space.
            if (!string.IsNullOrWhiteSpace(prefix)) return prefix + " " + date;

            return date ?? "";
        }

        private static string GetPrefix(Dictionary<FulfillmentDate, string> prefixes,
            FulfillmentDate fulfillmentDate)
        {
            // A missing dictionary and a missing entry both give an empty prefix.
            if (prefixes == null) return string.Empty;

            var hasPrefix =
                prefixes.ContainsKey(fulfillmentDate);
            return hasPrefix ? prefixes[fulfillmentDate] : string.Empty;
        }
    }
}
