/*
 * Stores cache entries in MonkeyCache's file-backed barrel, converting an optional absolute expiry
 * date into the relative lifetime the barrel expects. Each Add takes the lifetime solely from the
 * absolute date when one is given, and otherwise from DefaultMinutes.
 */
using System;
using MonkeyCache;
using MonkeyCache.FileStore;

namespace Bradetec.Libraries.Caching.Caches
{
    public class MobileDeviceFileCacheDataAdapter : ICacheDataAdapter
    {
        readonly IBarrel _barrel;
        const double DefaultMinutes = 30.0;

        public MobileDeviceFileCacheDataAdapter()
        {
            // ApplicationId must be set before Barrel.Current is read, because MonkeyCache uses it
            // to locate its storage.
            Barrel.ApplicationId = "bfsmobile";
            _barrel = Barrel.Current;
        }

        /// <summary>
        /// Insert is outside ICacheDataAdapter and always stores for the 30-minute default.
        /// </summary>
        public void Insert(string key, object value)
        {
            _barrel.Add(key, value, TimeSpan.FromMinutes(DefaultMinutes));
        }

        /// <summary>
        /// Empty deletes only the entry for this key, not the whole barrel.
        /// </summary>
        public void Remove(string key)
        {
            _barrel.Empty(key);
        }

        public object Get(string key)
        {
            return _barrel.Get<object>(key);
        }

        public T Get<T>(string key)
        {
            return _barrel.Get<T>(key);
        }

        public void Add(string key, object value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration, Action<string, object> onRemoveCallback)
        {
            var duration = DefaultMinutes;
            // Converting to UTC before subtracting UtcNow keeps local and UTC dates comparable.
            // For example, a date 90 minutes ahead gives a duration of 90.0, so the entry expires
            // then, and a past date gives a negative span.
            if (absoluteExpiration.HasValue)
            {
                duration = (absoluteExpiration.Value.ToUniversalTime() - DateTime.UtcNow).TotalMinutes;
            }
            _barrel.Add(key, value, TimeSpan.FromMinutes(duration));
        }

        public void Add(string key, object value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration)
        {
            var duration = DefaultMinutes;
            if (absoluteExpiration.HasValue)
            {
                duration = (absoluteExpiration.Value.ToUniversalTime() - DateTime.UtcNow).TotalMinutes;
            }
            _barrel.Add(key, value, TimeSpan.FromMinutes(duration));
        }

        public void Add<T>(string key, T value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration)
        {
            var duration = DefaultMinutes;
            if (absoluteExpiration.HasValue)
            {
                duration = (absoluteExpiration.Value.ToUniversalTime() - DateTime.UtcNow).TotalMinutes;
            }
            _barrel.Add(key, value, TimeSpan.FromMinutes(duration));
        }
    }
}
