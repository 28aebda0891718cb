/*
 * Declares the caller-facing cache operations, with expiry given as a timespan, an absolute date,
 * or omitted.
 */
using System;

namespace Bradetec.Libraries.Caching
{
   public interface ICacheRepository
    {
        void Add(string key, object value, TimeSpan expiryTimeout);
        void Add(string key, object value, DateTime absoluteExpiration);
        void Add(string key, object value);
        object Get(string key);
        void Remove(string key);
    }
}
