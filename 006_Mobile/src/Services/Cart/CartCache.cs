/*
 * Keeps one object per type as a JSON file in the app cache directory, and Load, Save and Clear
 * all run through Process. Process checks a busy flag, builds the file name from the type, does
 * the file work and reports exceptions to telemetry. Load gets its value back through the shared
 * _loadedObject field, which Process fills during that same call. While one operation runs, any
 * other call returns false at once instead of waiting. Stored text is passed through
 * _namespaceRemap before it is deserialized, so JSON that names the first type name loads as the
 * second.
 */
using Bradetec.Libraries.Common.Helpers;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Mobile.Services.Cart
{
    public class CartCache
    {
        #region members
        /// <summary>
        /// Read and written only under _cacheLock through IsBusy and SetBusy. It is true from
        /// SetBusy(true) until the finally block in Process.
        /// </summary>
        private bool _isBusy = false;
        /// <summary>
        /// Holds the result of the last successful Load of any type. Load casts it to T right after
        /// Process returns true.
        /// </summary>
        private object _loadedObject = null;
        private readonly object _cacheLock = new object();
        private enum CacheOperation { Load, Save, Clear }
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

        /// <summary>
        /// Each key is replaced by its value wherever it appears in cached JSON text before
        /// deserialization.
        /// </summary>
        private readonly Dictionary<string, string> _namespaceRemap = new Dictionary<string, string>()
        {
            { "Bradetec.Libraries.ShippingServices.Models.ShippingCostAndTime", "Bradetec.Libraries.Common.Models.Shipping.ShippingCostAndTime" }
        };
        #endregion members

        #region public members

        /// <summary>
        /// Uses plain string replacement, not JSON parsing, so a match inside any value is
        /// rewritten too.
        /// </summary>
        private string RemapNamespaces(string json)
        {
            foreach(var pair in _namespaceRemap)
            {
                json = json.Replace(pair.Key, pair.Value);
            }
            return json;
        }

        public async Task<T> Load<T>()
        {
            T obj = default;
            // obj is only default(T) here and serves to pass T into Process. The loaded value
            // comes back through _loadedObject.
            if (!await Process(obj, CacheOperation.Load))
            {
                // A false result covers a busy cache, a missing file and a thrown exception alike.
                // Each of these gives the caller default(T).
                obj = default;
            }
            else
            {
                obj = (T)_loadedObject;
            }
            return obj;
        }

        public Task<bool> Save<T>(T obj)
        {
            return Process(obj, CacheOperation.Save);
        }

        /// <summary>
        /// Clear needs only the type, to find which file to delete.
        /// </summary>
        public Task<bool> Clear<T>()
        {
            return Process<T>(default, CacheOperation.Clear);
        }

        #endregion public members

        #region private members

        private bool IsBusy()
        {
            lock (_cacheLock)
            {
                return _isBusy;
            }
        }

        private void SetBusy(bool busy)
        {
            lock (_cacheLock)
            {
                _isBusy = busy;
            }
        }

        /// <summary>
        /// MobileCart maps to "Cart" and MobilePrint maps to "Item". Any other type uses
        /// Type.ToString(), which gives the full name, such as "System.String".
        /// </summary>
        private string GetCacheName<T>()
        {
            var type = typeof(T);
            if (type == typeof(MobileCart))
            {
                return "Cart";
            }
            else if (type == typeof(MobilePrint))
            {
                return "Item";
            }
            else
            {
                return type.ToString();
            }

        }

        private string GetCacheFileName<T>()
        {
            // For example, MobileCart gives "CartCache.json".
            return GetCacheName<T>() + "Cache.json";
        }

        private async Task<bool> Process<T>(T obj, CacheOperation operation)
        {
            // When busy, the call logs the operation as an event and returns false without
            // touching the file.
            if (IsBusy())
            {
                await _telemetryService.TrackEvent(nameof(CartCache), new Dictionary<string, string>
                {
                    { "Method", nameof(Process) },
                    { operation.ToString(), "IsBusy" }, { "ClientId", $"{App.InstallId}" }
                });
                return false;
            }

            string cachePath = Path.Combine(FileSystem.CacheDirectory, GetCacheFileName<T>());

            try
            {
                // The flag is set inside try so that finally always clears it, including on the
                // early return for a missing file.
                SetBusy(true);
                if (operation == CacheOperation.Load)
                {
                    if (File.Exists(cachePath))
                    {
                        var json = RemapNamespaces(File.ReadAllText(cachePath));
                        _loadedObject = await SerializationHelper.LoadBulk<T>(json);
                    }
                    else
                    {
                        // A missing file counts as a failed load, and finally still clears the
                        // busy flag.
                        return false;
                    }
                }
                else if (operation == CacheOperation.Save)
                {
                    var json = await SerializationHelper.SaveBulk<T>(obj);
                    // If the serializer returns blank text, the existing file is left as it is,
                    // but the call still returns true.
                    if (!string.IsNullOrWhiteSpace(json))
                    {
                        File.WriteAllText(cachePath, json);
                    }
                }
                else if (operation == CacheOperation.Clear)
                {
                    // Clearing a file that does not exist still counts as success.
                    if (File.Exists(cachePath))
                    {
                        File.Delete(cachePath);
                    }
                }
            }
            catch (Exception ex)
            {
                var attributes = new Dictionary<string, string> {
                        { "Method", nameof(CartCache) + "::Process[" + operation.ToString() + "]"},
                        { "ClientId", $"{App.InstallId}" }
                    };
                // Catches failures in reading, deserializing, writing or deleting. The attributes
                // record which operation failed.
                await _telemetryService.TrackError(ex, attributes);
                return false;
            }
            finally
            {
                SetBusy(false);
            }

            return true;
        }

        #endregion private members
    }
}
