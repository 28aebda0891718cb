/*
 * Implements the cache adapter contract with Add overloads that require at least one expiry. The
 * four-argument Add forwards to the five-argument one.
 */
using System;

namespace Bradetec.Libraries.Caching.Caches
{
    public class WebCacheDataAdapter : ICacheDataAdapter
    {
        public void Remove(string key)
        {
        }

        public object Get(string key)
        {
            throw new NotImplementedException("This method is not supported for this target");
        }

        public T Get<T>(string key)
        {
            throw new NotImplementedException();
        }

        public void Add(string key, object value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration, Action<string, object> onRemoveCallback)
        {
            // Rejects a call that has neither an absolute date nor a sliding span; either one
            // alone passes.
            if (!absoluteExpiration.HasValue && !slidingExpiration.HasValue)
            {
                throw new ArgumentNullException("absoluteExpiration or slidingExpiration must be set");
            }
        }

        public void Add(string key, object value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration)
        {
            // Passes a null removal callback, so both overloads share the same expiry check.
            Add(key, value, absoluteExpiration, slidingExpiration, null);
        }

        public void Add<T>(string key, T value, DateTime? absoluteExpiration, TimeSpan? slidingExpiration)
        {
            throw new NotImplementedException();
        }
    }
}
