/*
 * Reads product specification values as text, float or bool, keyed by the SpecificationKey name.
 * Every typed read goes through GetString, which turns a null dictionary, a missing key or a null
 * value into an empty string, so the parse then fails and the default is returned.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    /// <summary>
    /// Reads product specifications by key. A missing key or a value that does not parse gives the
    /// default. Numbers use the invariant culture.
    /// </summary>
    public static class SpecificationsExtensions
    {
        public static string GetString(this IDictionary<string, string> specifications, SpecificationKey key)
        {
            if (specifications == null)
                return string.Empty;
            return specifications.TryGetValue(key.ToString(), out string value) && value != null ? value : string.Empty;
        }

        public static float GetFloat(this IDictionary<string, string> specifications, SpecificationKey key)
        {
            return specifications.GetFloat(key, 0);
        }

        public static float GetFloat(this IDictionary<string, string> specifications, SpecificationKey key, float defaultValue)
        {
            // With the invariant culture, "0.29" reads as 0.29 on any device, while "0,29" does
            // not parse and gives defaultValue.
            return float.TryParse(specifications.GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;
        }

        public static bool GetBool(this IDictionary<string, string> specifications, SpecificationKey key)
        {
            return bool.TryParse(specifications.GetString(key), out bool value) && value;
        }
    }
}
