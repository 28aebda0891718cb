// Stands in for the backend's own configuration: the keys it accepts, where its data and blob store are.
using System;
using System.IO;
using Microsoft.Extensions.Configuration;

namespace ApiServer
{
    public class ServerSettings
    {
        /// <summary>Value expected in the Ocp-Apim-Subscription-Key header of the main API.</summary>
        public string ApiKey { get; set; } = "local-subscription-key";

        /// <summary>Value expected in the x-functions-key header of the white-label album API (the app's own default).</summary>
        public string FunctionsKey { get; set; } = "YOUR_FUNCTIONS_KEY";

        /// <summary>Secret the issued JWTs are signed with (HS256).</summary>
        public string JwtSecret { get; set; } = "local-jwt-secret-for-the-api-server";

        public int JwtLifetimeMinutes { get; set; } = 60;

        /// <summary>Azurite's blob endpoint including the account, path-style.</summary>
        public string BlobEndpoint { get; set; } = "http://127.0.0.1:10000/devstoreaccount1";

        public string BlobAccount { get; set; } = "devstoreaccount1";

        /// <summary>Azurite's well-known development account key.</summary>
        public string BlobKey { get; set; } = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";

        public int SasLifetimeHours { get; set; } = 24;

        /// <summary>Folder holding catalogue.json, images, albums, templates and fonts.</summary>
        public string DataFolder { get; set; } = Path.Combine(AppContext.BaseDirectory, "data");

        /// <summary>Base URL put into answers (images, templates, payment pages); blank = the address the request came to.</summary>
        public string PublicUrl { get; set; } = string.Empty;

        public static ServerSettings Load(IConfiguration configuration)
        {
            var settings = new ServerSettings();
            configuration.GetSection("ApiServer").Bind(settings);
            return settings;
        }
    }
}
