/*
 * Exposes a cache through Add, Get and Remove, passing every call to the ICacheDataAdapter given
 * at construction. Each Add overload turns its expiry arguments into the adapter's pair of
 * nullable absolute date and sliding timespan, and leaves the one it does not use null.
 */
using System;

namespace Bradetec.Libraries.Caching
{
    public class CacheRepository : ICacheRepository
    {
        private readonly ICacheDataAdapter _cacheDataAdapter;
        /// <summary>
        /// Value in seconds: 7200 gives two hours of sliding expiry to the Add overload that takes
        /// no expiry.
        /// </summary>
        private readonly int _defaultExirationTime;

        public CacheRepository(ICacheDataAdapter cacheDataAdapter)
        {
            _defaultExirationTime = 7200;
            _cacheDataAdapter = cacheDataAdapter;
        }
		
		public void Add(string key, object value, DateTime date, TimeSpan expiry)
		{
			 _cacheDataAdapter.Add(key, value, date, expiry);
		}
        public void Add(string key, object value, TimeSpan expiryTimeout)
        {
            _cacheDataAdapter.Add(key, value, null, expiryTimeout);
        }

        public void Add(string key, object value, DateTime absoluteExpiration)
        {
            _cacheDataAdapter.Add(key, value, absoluteExpiration, null);
        }

        public void Add(string key, object value)
        {
            _cacheDataAdapter.Add(key, value, null, TimeSpan.FromSeconds(_defaultExirationTime));
        }

        public object Get(string key)
        {
            return _cacheDataAdapter.Get(key);
        }

        public void Remove(string key)
        {
            _cacheDataAdapter.Remove(key);
        }

        public void Refresh()
        {
            
        }
    }
}
