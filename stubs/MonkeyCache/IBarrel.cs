// Stand-in for MonkeyCache's IBarrel: the key/value store with expiry that callers use.
using System;

namespace MonkeyCache
{
    public interface IBarrel
    {
        void Add<T>(string key, T data, TimeSpan expireIn);
        T Get<T>(string key);
        void Empty(params string[] key);
    }
}
