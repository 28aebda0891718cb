// Stand-in for Xamarin.Essentials.SecureStorage: values kept in a JSON file readable only by the
// current user, in the program's folder under the local application data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static readonly object Gate = new object();

        static string StorePath => Path.Combine(AppFolder.Get("SecureStorage"), "SecureStorage.json");

        static Dictionary<string, string> Read(string path) =>
            File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();

        public static Task<string> GetAsync(string key)
        {
            lock (Gate)
            {
                return Task.FromResult(Read(StorePath).TryGetValue(key, out var value) ? value : null);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            lock (Gate)
            {
                var path = StorePath;
                var values = Read(path);
                // A null value is stored and later read back as null. Xamarin.Essentials throws
                // ArgumentNullException for a null value or a blank key.
                values[key] = value;
                var temp = path + ".tmp";
                File.WriteAllText(temp, JsonSerializer.Serialize(values));
                if (!OperatingSystem.IsWindows())
                    File.SetUnixFileMode(temp, UnixFileMode.UserRead | UnixFileMode.UserWrite);
                File.Move(temp, path, true);
            }
            return Task.CompletedTask;
        }
    }
}
