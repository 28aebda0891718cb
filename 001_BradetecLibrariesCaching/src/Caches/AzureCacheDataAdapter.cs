/*
 * Implements the cache adapter contract with a database number captured at construction. The
 * single-argument constructor chains to the two-argument one with database 0.
 */
using System;

namespace Bradetec.Libraries.Caching.Caches
{
    public class AzureCacheDataAdapter : ICacheDataAdapter
    {
        /// <summary>
        /// The database number is fixed for the adapter's lifetime and is 0 when only a cache name
        /// is supplied.
        /// </summary>
        readonly int _databaseId;
        public AzureCacheDataAdapter(int databaseId, string cacheName)
        {
            _databaseId = databaseId;
        }

        public AzureCacheDataAdapter(string cacheName)
            : this(0, cacheName)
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

        /// <summary>
        /// The generic Get and Add overloads are here because ICacheDataAdapter requires them
        /// alongside the object-typed forms.
        /// </summary>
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
    }
}
