/*
 * Provides a cache adapter type that declares Insert and two Add overloads taking non-nullable
 * DateTime and TimeSpan, in addition to the ICacheDataAdapter members.
 */
using System;

namespace Bradetec.Libraries.Caching.Caches
{
    public class RedisCacheAdapter : ICacheDataAdapter
    {
        public void Insert(string key, object value)
        {
        }

        public void Remove(string key)
        {
            throw new NotImplementedException();
        }

        public object Get(string key)
        {
            throw new NotImplementedException();
        }

        public T Get<T>(string key)
        {
            throw new NotImplementedException();
        }

        public void Add(string key, object value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration, Action<string, object> onRemoveCallback)
        {
            throw new NotImplementedException();
        }

        public void Add(string key, object value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration)
        {
            throw new NotImplementedException();
        }

        public void Add<T>(string key, T value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Not reachable through ICacheDataAdapter. On a variable typed as RedisCacheAdapter, a
        /// call passing a DateTime and a TimeSpan binds here rather than to the nullable overload,
        /// because the identity conversion beats the nullable one.
        /// </summary>
        public void Add(string key, object value, DateTime absoluteExpiration, TimeSpan slidingExpiration, Action<string, object> onRemoveCallback)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The same binding rule as the five-argument overload applies to calls without a removal
        /// callback.
        /// </summary>
        public void Add(string key, object value, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            throw new NotImplementedException();
        }
    }
}
