// Stands in for the backend's serialization layer: request bodies are read the way the app's
// Newtonsoft serializer writes them (PascalCase, enums as numbers) and answers are written the same way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public static class Wire
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            DateFormatHandling = DateFormatHandling.IsoDateFormat,
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
        };

        public static IResult Json(object value, int status = 200)
            => Results.Content(JsonConvert.SerializeObject(value, Settings), "application/json", Encoding.UTF8, status);

        public static IResult Text(string value) => Results.Text(value, "text/plain", Encoding.UTF8);

        public static IResult Refused(string why) => Results.Text(why, "text/plain", Encoding.UTF8, StatusCodes.Status401Unauthorized);

        public static IResult Bad(string why) => Results.Text(why, "text/plain", Encoding.UTF8, StatusCodes.Status400BadRequest);

        public static IResult NotFound(string why) => Results.Text(why, "text/plain", Encoding.UTF8, StatusCodes.Status404NotFound);

        /// <summary>The body as a JSON object; an empty body or a bare value gives an empty object,
        /// a JSON string holding JSON is unwrapped.</summary>
        public static async Task<JObject> ReadBody(HttpRequest request)
        {
            string text;
            using (var reader = new StreamReader(request.Body, Encoding.UTF8))
                text = await reader.ReadToEndAsync();
            if (string.IsNullOrWhiteSpace(text)) return new JObject();
            var token = JToken.Parse(text);
            if (token.Type == JTokenType.String && token.ToString().TrimStart().StartsWith("{"))
                token = JToken.Parse(token.ToString());
            return token as JObject ?? new JObject { ["Value"] = token };
        }

        /// <summary>First present, non-null property among the names, matched ignoring case.</summary>
        public static JToken Get(this JObject body, params string[] names)
        {
            foreach (var name in names)
            {
                var token = body.GetValue(name, StringComparison.OrdinalIgnoreCase);
                if (token != null && token.Type != JTokenType.Null) return token;
            }
            return null;
        }

        public static string Str(this JObject body, params string[] names) => body.Get(names)?.ToString() ?? string.Empty;

        public static int Int(this JObject body, int fallback, params string[] names)
        {
            var token = body.Get(names);
            return token != null && int.TryParse(token.ToString(), out var value) ? value : fallback;
        }

        /// <summary>SKU with quantity from "Products"-like members: {sku: qty} or [sku].</summary>
        public static Dictionary<string, int> SkuQuantities(this JObject body, params string[] names)
        {
            var result = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            var token = body.Get(names);
            if (token is JObject map)
            {
                foreach (var p in map.Properties())
                    result[p.Name] = int.TryParse(p.Value.ToString(), out var q) ? q : 1;
            }
            else if (token is JArray list)
            {
                foreach (var item in list.Where(i => i.Type == JTokenType.String))
                {
                    result.TryGetValue(item.ToString(), out var have);
                    result[item.ToString()] = have + 1;
                }
            }
            return result;
        }

        public static string BaseUrl(HttpRequest request, ServerSettings settings)
            => !string.IsNullOrWhiteSpace(settings.PublicUrl)
                ? settings.PublicUrl.TrimEnd('/')
                : $"{request.Scheme}://{request.Host}";

        /// <summary>One entry of the app's Localization list: {Id, Name, Value, Culture}.</summary>
        public static object Localization(string name, string value, string culture = "")
            => new { Id = DeterministicHash(name) ^ DeterministicHash(value ?? string.Empty), Name = name, Value = value ?? string.Empty, Culture = culture };

        private static int DeterministicHash(string text)
        {
            unchecked
            {
                int hash1 = (5381 << 16) + 5381;
                int hash2 = hash1;
                for (int i = 0; i < text.Length; i += 2)
                {
                    hash1 = ((hash1 << 5) + hash1) ^ text[i];
                    if (i == text.Length - 1) break;
                    hash2 = ((hash2 << 5) + hash2) ^ text[i + 1];
                }
                return hash1 + hash2 * 1566083941;
            }
        }

        public static DateTime AddBusinessDays(DateTime start, int days)
        {
            var date = start;
            while (days > 0)
            {
                date = date.AddDays(1);
                if (date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday) days--;
            }
            return date;
        }
    }
}
