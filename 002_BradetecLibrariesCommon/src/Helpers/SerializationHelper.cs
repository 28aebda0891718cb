/*
 * Converts objects to and from JSON with Json.NET and returns the result as a task. The two shared
 * settings objects decide how many $type names are written, and text must be loaded with the same
 * settings it was saved with, or the derived types are lost. SaveJson and the stream LoadJson run
 * on the thread pool, while the other loaders and SaveBulk finish on the calling thread and only
 * wrap the result.
 */
using Newtonsoft.Json;
using System.IO;
using System.Threading.Tasks;

namespace Bradetec.Libraries.Common.Helpers
{
    /// <summary>
    /// JSON with the type names written where the declared type is not the stored one, so lists of
    /// base types (template objects) load back as the same classes. The bulk form writes every
    /// type name, for caches of whole object graphs.
    /// </summary>
    public static class SerializationHelper
    {
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto
        };

        private static readonly JsonSerializerSettings BulkSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All
        };

        public static bool IsJson(string data)
        {
            if (string.IsNullOrWhiteSpace(data))
                return false;
            var text = data.Trim();
            // Only the outer characters are checked and nothing is parsed, so " [1,2] " passes,
            // and so does "{ not json }".
            return (text.StartsWith("{") && text.EndsWith("}")) || (text.StartsWith("[") && text.EndsWith("]"));
        }

        public static bool IsXml(string data)
        {
            if (string.IsNullOrWhiteSpace(data))
                return false;
            var text = data.Trim();
            return text.StartsWith("<") && text.EndsWith(">");
        }

        public static Task<string> SaveJson<T>(T obj)
        {
            // Giving typeof(T) makes T the declared root type, so a derived object saved as T gets
            // a root $type too.
            return Task.Run(() => JsonConvert.SerializeObject(obj, typeof(T), JsonSettings));
        }

        public static Task<T> LoadJson<T>(string json)
        {
            return Task.FromResult(JsonConvert.DeserializeObject<T>(json, JsonSettings));
        }

        public static Task<T> LoadJson<T>(Stream stream)
        {
            return Task.Run(() =>
            {
                // Disposing the reader also closes the caller's stream.
                using (var reader = new StreamReader(stream))
                using (var jsonReader = new JsonTextReader(reader))
                {
                    return JsonSerializer.Create(JsonSettings).Deserialize<T>(jsonReader);
                }
            });
        }

        public static Task<string> SaveBulk<T>(T obj)
        {
            return Task.FromResult(JsonConvert.SerializeObject(obj, typeof(T), BulkSettings));
        }

        public static Task<T> LoadBulk<T>(string json)
        {
            return Task.FromResult(JsonConvert.DeserializeObject<T>(json, BulkSettings));
        }
    }
}
