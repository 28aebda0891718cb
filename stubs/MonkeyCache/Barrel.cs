// Stand-in for MonkeyCache.FileStore's Barrel: one JSON file per key under the local application
// data folder of ApplicationId; an entry past its expiry reads as default(T).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace MonkeyCache.FileStore
{
    /// <summary>
    /// Unlike MonkeyCache's Barrel, which also has members such as Exists, IsExpired and EmptyAll,
    /// this stub has only Add, Get and Empty.
    /// </summary>
    public class Barrel : IBarrel
    {
        static readonly object Gate = new object();
        static Barrel _current;
        readonly string _folder;

        public static string ApplicationId { get; set; }

        public static IBarrel Current
        {
            get
            {
                lock (Gate)
                {
                    if (string.IsNullOrEmpty(ApplicationId))
                        throw new InvalidOperationException("Barrel.ApplicationId must be set before Barrel.Current is used.");
                    var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), ApplicationId, "MonkeyCacheFS");
                    if (_current == null || _current._folder != folder)
                        _current = new Barrel(folder);
                    return _current;
                }
            }
        }

        Barrel(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
        }

        class Entry
        {
            public DateTime ExpiresUtc { get; set; }
            public string Contents { get; set; }
        }

        string PathOf(string key)
        {
            var hash = SHA256.HashData(Encoding.UTF8.GetBytes(key));
            return Path.Combine(_folder, Convert.ToHexString(hash));
        }

        public void Add<T>(string key, T data, TimeSpan expireIn)
        {
            var entry = new Entry { ExpiresUtc = DateTime.UtcNow.Add(expireIn), Contents = JsonConvert.SerializeObject(data) };
            lock (Gate)
            {
                File.WriteAllText(PathOf(key), JsonConvert.SerializeObject(entry));
            }
        }

        public T Get<T>(string key)
        {
            string text;
            lock (Gate)
            {
                var path = PathOf(key);
                if (!File.Exists(path))
                    return default(T);
                text = File.ReadAllText(path);
            }
            var entry = JsonConvert.DeserializeObject<Entry>(text);
            // MonkeyCache's Get still returns expired data and leaves the expiry check to
            // IsExpired; this stub gives default(T) once an entry has expired.
            if (entry.ExpiresUtc <= DateTime.UtcNow)
                return default(T);
            return JsonConvert.DeserializeObject<T>(entry.Contents);
        }

        public void Empty(params string[] key)
        {
            lock (Gate)
            {
                foreach (var k in key)
                    File.Delete(PathOf(k));
            }
        }
    }
}
