// Stands in for the backend's token service: issues the HS256 JWT that GenerateJwt returns and that
// OrderStarter requires as its bearer token.
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public class JwtIssuer
    {
        private readonly byte[] _key;
        private readonly int _lifetimeMinutes;

        public JwtIssuer(ServerSettings settings)
        {
            _key = Encoding.UTF8.GetBytes(settings.JwtSecret);
            _lifetimeMinutes = settings.JwtLifetimeMinutes;
        }

        public string Issue(string clientId, string tenant)
        {
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var header = Encode(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
            var payload = Encode(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new
            {
                sub = clientId,
                tenant,
                iat = now,
                exp = now + _lifetimeMinutes * 60
            })));
            return header + "." + payload + "." + Sign(header + "." + payload);
        }

        /// <summary>The claims of a token this server signed that has not expired; null otherwise.</summary>
        public JObject Validate(string token)
        {
            if (string.IsNullOrWhiteSpace(token)) return null;
            var parts = token.Split('.');
            if (parts.Length != 3) return null;
            var expected = Encoding.ASCII.GetBytes(Sign(parts[0] + "." + parts[1]));
            if (!CryptographicOperations.FixedTimeEquals(expected, Encoding.ASCII.GetBytes(parts[2]))) return null;
            try
            {
                var claims = JObject.Parse(Encoding.UTF8.GetString(Decode(parts[1])));
                var exp = (long?)claims["exp"] ?? 0;
                return exp > DateTimeOffset.UtcNow.ToUnixTimeSeconds() ? claims : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private string Sign(string data)
        {
            using (var hmac = new HMACSHA256(_key))
                return Encode(hmac.ComputeHash(Encoding.ASCII.GetBytes(data)));
        }

        private static string Encode(byte[] bytes)
            => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static byte[] Decode(string text)
        {
            var s = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
        }
    }
}
