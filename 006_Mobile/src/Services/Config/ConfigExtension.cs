/*
 * Reads typed values from a string-keyed settings dictionary, where the key is ConfigKey's
 * ToString() text. Each getter returns the caller's default when the key is absent or the value
 * does not convert. GetString and GetStringArray accept only values that are already strings.
 * GetBool, GetInt and GetDouble parse the ToString() text of whatever value is stored, so both a
 * stored number and a numeric string convert.
 */
using System;
using System.Collections.Generic;

using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Helpers;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry.Interfaces;

namespace Mobile.Services.Config
{
    public static class ConfigExtension
    {

        private static bool GetObject(this Dictionary<string, object> settings,
                                        ConfigKey key,
                                        out object val)
        {
            // The lookup uses the dictionary's own key comparer against key.ToString().
            return settings.TryGetValue(key.ToString(), out val);
        }

        public static string GetString(this Dictionary<string, object> settings,
                                      ConfigKey key,
                                      string defaultVal)
        {

            if (GetObject(settings, key, out var val))
            {
                // A value that is not a string falls back to defaultVal, even if it would print as
                // text.
                if (val is string strVal)
                {
                    return strVal;
                }
            }

            return defaultVal;
        }


        public static bool GetBool(this Dictionary<string, object> settings,
                                      ConfigKey key,
                                      bool defaultVal)
        {

            if (GetObject(settings, key, out var val))
            {
                // Both a stored bool and the string "True" or "true" parse. Any other text returns
                // defaultVal.
                if (bool.TryParse(val.ToString(), out var boolVal))
                {
                    return boolVal;
                }
            }

            return defaultVal;
        }


        public static int GetInt(this Dictionary<string, object> settings,
                                   ConfigKey key,
                                   int defaultVal)
        {

            if (GetObject(settings, key, out var val))
            {
                // "42" and 42 both give 42, while "4.2" fails and returns defaultVal.
                if (int.TryParse(val.ToString(), out var intVal))
                {
                    return intVal;
                }
            }

            return defaultVal;
        }

        public static double GetDouble(this Dictionary<string, object> settings,
                                  ConfigKey key,
                                  double defaultVal)
        {

            if (GetObject(settings, key, out var val))
            {
                // double.TryParse uses the current culture's number format for the text.
                if (double.TryParse(val.ToString(), out var doubleVal))
                {
                    return doubleVal;
                }
            }

            return defaultVal;
        }

        public static string[] GetStringArray(this Dictionary<string, object> settings,
                                    ConfigKey key,
                                    string[] defaultVal)
        {

            if (GetObject(settings, key, out var val))
            {
                if (val is string strVal)
                {
                    // "a,b" gives ["a","b"]. Parts are not trimmed, so "a, b" gives " b" as its
                    // second element.
                    return strVal.Split(',');
                }
            }

            return defaultVal;
        }


    }




}
