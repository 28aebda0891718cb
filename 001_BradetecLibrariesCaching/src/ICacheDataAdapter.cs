/*
 * Defines the storage contract that CacheRepository forwards to. Absolute and sliding expiry are
 * both nullable so callers can set either, and generic Get and Add give typed access.
 */
using System;

namespace Bradetec.Libraries.Caching
{
    public interface ICacheDataAdapter
    {
        void Remove(string key);
        object Get(string key);
        T Get<T>(string key);
        void Add(string key, object value, DateTime? absoluteExpiration, System.TimeSpan? slidingExpiration, System.Action<string, object> onRemoveCallback);
        void Add(string key, object value, DateTime? absoluteExpiration, System.TimeSpan? slidingExpiration);
        void Add<T>(string key, T value, DateTime? absoluteExpiration, System.TimeSpan? slidingExpiration);
    }
}
