/*
 * Tests the file-backed cache through CacheRepository. A value written by one repository is read
 * back through another built on a fresh adapter, and removing it makes Get return null. Expiry is
 * checked for a time already past and for a very short sliding window.
 */
using System;
using Bradetec.Libraries.Caching;
using Bradetec.Libraries.Caching.Caches;
using Xunit;

namespace Mobile.Tests
{
    public class CachingTests
    {
        static CacheRepository NewRepository() => new CacheRepository(new MobileDeviceFileCacheDataAdapter());

        [Fact]
        public void AddedValueIsReadBackThroughANewRepositoryAndRemoved()
        {
            // The GUID suffix keeps keys apart between runs, because stored values outlive the
            // repository instance.
            var key = "caching-" + Guid.NewGuid();
            NewRepository().Add(key, "stored");

            var repository = NewRepository();
            Assert.Equal("stored", repository.Get(key));
            repository.Remove(key);
            Assert.Null(repository.Get(key));
        }

        [Fact]
        public void AbsoluteExpiryIsHonouredAndSlidingExpiryFallsBackToTheDefault()
        {
            var repository = NewRepository();
            var expired = "expired-" + Guid.NewGuid();
            var sliding = "sliding-" + Guid.NewGuid();

            repository.Add(expired, "old", DateTime.Now.AddMinutes(-1));
            repository.Add(sliding, "kept", TimeSpan.FromMilliseconds(1));
            // After the 20 ms sleep the 1 ms sliding entry is still expected to be there.
            System.Threading.Thread.Sleep(20);

            Assert.Null(repository.Get(expired));
            Assert.Equal("kept", repository.Get(sliding));
        }
    }
}
