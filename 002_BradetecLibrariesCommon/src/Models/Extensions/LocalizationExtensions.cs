using System;
using System.Collections.Generic;
using System.Linq;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    /// <summary>
    ///     Contains helper methods for working with collections of <see cref="Localization" />s
    /// </summary>
    public static class LocalizationExtensions
    {
        /// <summary>
        ///     Adds a localized object to the collection
        /// </summary>
        /// <param name="localizations">A collection of localized objects</param>
        /// <param name="key">The Localization key</param>
        /// <param name="val">The localized value</param>
        /// <param name="culture">The optional culture localization (if not supplied, it is assumed to be universal)</param>
        public static void AddString(this ICollection<Localization> localizations, LocalizationKey key, string val,
            string culture)
        {
            // The enum name becomes the stored Name, so lookups by LocalizationKey match on that
            // text.
            AddString(localizations, key.ToString(), val, culture);
        }

        /// <summary>
        ///     Adds a localized object to the collection
        /// </summary>
        /// <param name="localizations">A collection of localized objects</param>
        /// <param name="key">The Localization key</param>
        /// <param name="val">The localized value</param>
        /// <param name="culture">The optional culture localization (if not supplied, it is assumed to be universal)</param>
        public static void AddString(this ICollection<Localization> localizations, string key, string val,
            string culture)
        {
            // The Id mixes key, value and culture in order, so entries that differ only in culture,
            // or that swap key and value, get different Ids.
            localizations.Add(new Localization
            {
                Name = key,
                Value = val,
                Culture = culture,
                Id = unchecked((key.GetDeterministicHashCode() * 31 + val.GetDeterministicHashCode()) * 31 + (culture ?? string.Empty).GetDeterministicHashCode())
            });
        }

        /// <summary>
        ///     Returns the localization appropriate for the specified key
        /// </summary>
        /// <param name="localizations">A collection of localized objects</param>
        /// <param name="key">The Localization key</param>
        private static Localization GetLocalization(this ICollection<Localization> localizations,
            LocalizationKey key)
        {
            return localizations.FirstOrDefault(x => x.Name.Equals(key.ToString()));
        }

        /// <summary>
        ///     Determines if the specified key exists inside this collection
        /// </summary>
        /// <param name="localizations">A collection of localized objects</param>
        /// <param name="key">The Localization key</param>
        /// <returns>True if key exists; False Otherwise</returns>
        public static bool Contains(this ICollection<Localization> localizations, LocalizationKey key)
        {
            return localizations.GetLocalization(key) != null;
        }

        /// <summary>
        ///     Returns the value inside a <see cref="Localization" /> with a default value of string.Empty if none is found
        /// </summary>
        /// <param name="localization">A localized object</param>
        /// <returns>An empty string if the value is not found; otherwise returns the value</returns>
        public static string GetString(this Localization localization)
        {
            return localization.GetString(string.Empty);
        }

        /// <summary>
        ///     Returns the value inside a <see cref="Localization" />
        /// </summary>
        /// <param name="localization">A localized object</param>
        /// <param name="defaultVal">The value to return if the localization was found but the value was empty</param>
        /// <returns>The default value if the value is not found; otherwise returns the value</returns>
        public static string GetString(this Localization localization, string defaultVal)
        {
            if (string.IsNullOrWhiteSpace(localization.Value))
            {
                return defaultVal;
            }

            return localization.Value;
        }

        /// <summary>
        ///     Returns the value inside a <see cref="Localization" /> with a default value of string.Empty if none is found
        /// </summary>
        /// <param name="localizations">A collection of localized objects</param>
        /// <param name="key">The Localization key</param>
        /// <returns>An empty string if the value is not found; otherwise returns the value</returns>
        public static string GetString(this ICollection<Localization> localizations, LocalizationKey key)
        {
            return localizations.GetString(key, string.Empty);
        }

        /// <summary>
        ///     Returns the value inside a <see cref="Localization" />
        /// </summary>
        /// <param name="localizations">A collection of localized objects</param>
        /// <param name="key">The Localization key</param>
        /// <param name="defaultVal">The value to return if no localization was found or the value was empty</param>
        /// <returns>The default value if the value is not found; otherwise returns the value</returns>
        public static string GetString(this ICollection<Localization> localizations, LocalizationKey key,
            string defaultVal)
        {
            var localization = localizations.GetLocalization(key);

            if (localization == null)
                return defaultVal;

            return localization.GetString(defaultVal);
        }

        /// <summary>
        ///     Checks if there are identical values between the source and target collection
        /// </summary>
        /// <param name="sourceCollection">Source collection</param>
        /// <param name="targetCollection">Target collection</param>
        /// <returns>True when there are identical localization in source and target collection</returns>
        public static bool CheckForValue(IEnumerable<Localization> sourceCollection,
            IEnumerable<Localization> targetCollection)
        {
            // The target is materialized once so it is not re-enumerated for every source item.
            var target = targetCollection.ToList();

            foreach (var v1 in sourceCollection)
            foreach (var v2 in target)
                if (v1.Equals(v2))
                    return true;

            return false;
        }

        /// <summary>
        ///     Returns the value inside a <see cref="Localization" /> with a default value of string.Empty if none is found
        /// </summary>
        /// <param name="localizations">A collection of localized objects</param>
        /// <param name="key">The Localization key</param>
        /// <param name="culture">The Localization Culture</param>
        /// <returns>The value or empty string</returns>
        public static string GetValue(this ICollection<Localization> localizations, string key, string culture)
        {
            if (localizations == null)
                return string.Empty;

            var result = string.Empty;
            if (!string.IsNullOrWhiteSpace(culture))
            {
                var foundLocal = localizations.FirstOrDefault(x =>
                    x.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase) &&
                    string.Equals(x.Culture, culture, StringComparison.InvariantCultureIgnoreCase));
                result = foundLocal != null ? foundLocal.Value : string.Empty;
            }

            // This also catches a culture match whose value is blank, not only a missing match.
            if (string.IsNullOrWhiteSpace(result))
            {
                var foundLocalization =
                    localizations.FirstOrDefault(x => x.Name.Equals(key, StringComparison.InvariantCultureIgnoreCase));
                result = foundLocalization != null ? foundLocalization.Value : string.Empty;
            }

            return result;
        }
    }
}
