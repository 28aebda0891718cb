// Stands in for the backend's Azure blob storage account: Azurite, reached with the storage SDK the app
// itself uploads with. Hands out SAS locations and reads back what the app uploaded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;

namespace ApiServer
{
    public class BlobStore
    {
        public const string Assets = "assets";
        public const string Templates = "templates";
        public const string Orders = "orders";
        public const string Uploads = "uploads";
        /// <summary>The server's own records: order starts, payments, cancellations.</summary>
        public const string Records = "records";

        private readonly CloudBlobClient _client;
        private readonly int _sasHours;
        private bool _ready;

        public BlobStore(ServerSettings settings)
        {
            var account = new CloudStorageAccount(new StorageCredentials(settings.BlobAccount, settings.BlobKey),
                new Uri(settings.BlobEndpoint.TrimEnd('/')), null, null, null);
            _client = account.CreateCloudBlobClient();
            _sasHours = settings.SasLifetimeHours;
        }

        private async Task<CloudBlobContainer> Container(string name)
        {
            if (!_ready)
            {
                foreach (var c in new[] { Assets, Templates, Orders, Uploads, Records })
                    await _client.GetContainerReference(c).CreateIfNotExistsAsync();
                _ready = true;
            }
            return _client.GetContainerReference(name);
        }

        /// <summary>Folder URI inside a container (no trailing slash) and a container SAS that reads
        /// and writes ("sp=rw", so the app checks each upload's MD5 with a HEAD).</summary>
        public async Task<(string Destination, string SasToken)> Location(string container, string folder)
        {
            var c = await Container(container);
            var sas = c.GetSharedAccessSignature(new SharedAccessBlobPolicy
            {
                Permissions = SharedAccessBlobPermissions.Read | SharedAccessBlobPermissions.Write,
                SharedAccessStartTime = DateTimeOffset.UtcNow.AddMinutes(-5),
                SharedAccessExpiryTime = DateTimeOffset.UtcNow.AddHours(_sasHours),
            });
            return (c.Uri.AbsoluteUri.TrimEnd('/') + "/" + folder, sas);
        }

        /// <summary>Read-only URL of one blob, for images the app shows (order previews).</summary>
        public async Task<string> ReadUrl(string container, string name)
        {
            var blob = (await Container(container)).GetBlockBlobReference(name);
            var sas = blob.GetSharedAccessSignature(new SharedAccessBlobPolicy
            {
                Permissions = SharedAccessBlobPermissions.Read,
                SharedAccessStartTime = DateTimeOffset.UtcNow.AddMinutes(-5),
                SharedAccessExpiryTime = DateTimeOffset.UtcNow.AddHours(_sasHours),
            });
            return blob.Uri.AbsoluteUri + sas;
        }

        public async Task<bool> Exists(string container, string name)
            => await (await Container(container)).GetBlockBlobReference(name).ExistsAsync();

        public async Task<string> ReadText(string container, string name)
        {
            var blob = (await Container(container)).GetBlockBlobReference(name);
            if (!await blob.ExistsAsync()) return null;
            return await blob.DownloadTextAsync();
        }

        public async Task<byte[]> ReadBytes(string container, string name)
        {
            var blob = (await Container(container)).GetBlockBlobReference(name);
            if (!await blob.ExistsAsync()) return null;
            await blob.FetchAttributesAsync();
            var bytes = new byte[blob.Properties.Length];
            await blob.DownloadToByteArrayAsync(bytes, 0);
            return bytes;
        }

        public async Task WriteText(string container, string name, string text)
        {
            var blob = (await Container(container)).GetBlockBlobReference(name);
            blob.Properties.ContentType = "application/json";
            await blob.UploadTextAsync(text);
        }

        public async Task Delete(string container, string name)
            => await (await Container(container)).GetBlockBlobReference(name).DeleteIfExistsAsync();

        /// <summary>Blob names under a prefix, with their last-modified times.</summary>
        public async Task<List<(string Name, DateTimeOffset? Modified)>> List(string container, string prefix)
        {
            var c = await Container(container);
            var names = new List<(string, DateTimeOffset?)>();
            BlobContinuationToken token = null;
            do
            {
                var segment = await c.ListBlobsSegmentedAsync(prefix, true, BlobListingDetails.None, null, token, null, null);
                names.AddRange(segment.Results.OfType<CloudBlockBlob>().Select(b => (b.Name, b.Properties.LastModified)));
                token = segment.ContinuationToken;
            } while (token != null);
            return names;
        }
    }
}
