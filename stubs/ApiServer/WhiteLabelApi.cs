// Stands in for the white-label cloud album API (POST {wl}{Command}, x-functions-key header): provider
// tokens per user, the albums and photos of the data folder plus the albums the app uploaded, photo
// bytes, and upload locations on the blob store.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public class WhiteLabelApi
    {
        private readonly ServerSettings _settings;
        private readonly Catalogue _catalogue;
        private readonly BlobStore _blobs;
        private readonly string _albumFolder;

        /// <summary>Provider tokens by "provider|userid".</summary>
        private readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public WhiteLabelApi(ServerSettings settings, Catalogue catalogue, BlobStore blobs)
        {
            _settings = settings;
            _catalogue = catalogue;
            _blobs = blobs;
            _albumFolder = Path.Combine(settings.DataFolder, "albums");
        }

        public async Task<IResult> Handle(HttpContext context, string command)
        {
            if (context.Request.Headers["x-functions-key"].ToString() != _settings.FunctionsKey)
                return Wire.Refused("Invalid functions key.");
            JObject body;
            try
            {
                body = await Wire.ReadBody(context.Request);
            }
            catch (JsonException)
            {
                return Wire.Bad("The body is not JSON.");
            }
            var baseUrl = Wire.BaseUrl(context.Request, _settings);
            switch (command)
            {
                case "GetOrderToken": return GetOrderToken(body);
                case "SetToken": return SetToken(body);
                case "DeleteToken": return DeleteToken(body);
                case "GetOrderAlbums": return await GetOrderAlbums(body, baseUrl);
                case "GetAlbumPhotos": return await GetAlbumPhotos(body, baseUrl);
                case "GetPhoto": return await GetPhoto(body, baseUrl);
                case "UploadPhotosToAlbum": return await UploadPhotosToAlbum(body);
                case "GetUploadSasToken": return await GetUploadSasToken(body);
            }
            return Wire.NotFound("No such command: " + command);
        }

        private static string Key(JObject body) => body.Str("provider") + "|" + body.Str("userid");

        private bool IsPhotoCenter(string provider)
            => _catalogue.Tenants.Values.Any(t => string.Equals(t.PhotoProvider, provider, StringComparison.OrdinalIgnoreCase));

        private bool HasToken(JObject body) => body.Str("userid").Length > 0 && _tokens.ContainsKey(Key(body));

        /// <summary>Photo-centre providers log in with the account's user name and password (which stores a
        /// token); any provider answers 200 when the user has a token.</summary>
        private IResult GetOrderToken(JObject body)
        {
            if (body.Str("userid").Length == 0) return Wire.Bad("userid is required.");
            var username = body.Str("username");
            if (IsPhotoCenter(body.Str("provider")) && username.Length > 0)
            {
                var account = _catalogue.PhotoCenterAccounts.FirstOrDefault(a =>
                    string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase) && a.Password == body.Str("password"));
                if (account == null) return Wire.Refused("Wrong user name or password.");
                _tokens[Key(body)] = "pc-" + Guid.NewGuid().ToString("N");
            }
            return HasToken(body) ? Wire.Json(new { token = _tokens[Key(body)] }) : Wire.NotFound("No token for this user.");
        }

        private IResult SetToken(JObject body)
        {
            if (body.Str("userid").Length == 0 || body.Str("token").Length == 0) return Wire.Bad("userid and token are required.");
            _tokens[Key(body)] = body.Str("token");
            return Wire.Json(new { stored = true });
        }

        private IResult DeleteToken(JObject body)
            => _tokens.TryRemove(Key(body), out _) ? Wire.Json(new { deleted = true }) : Wire.NotFound("No token for this user.");

        private class AlbumPhoto
        {
            public string Id;
            public string Name;
            public string Url;
            public int Width;
            public int Height;
            public long Size;
            public DateTime Taken;
        }

        private class AlbumEntry
        {
            public string Id;
            public string Name;
            public List<AlbumPhoto> Photos = new List<AlbumPhoto>();
        }

        /// <summary>The data folder's albums, and for photo-centre providers the albums the user uploaded.</summary>
        private async Task<List<AlbumEntry>> Albums(JObject body, string baseUrl)
        {
            var albums = new List<AlbumEntry>();
            if (Directory.Exists(_albumFolder))
            {
                foreach (var dir in Directory.GetDirectories(_albumFolder).OrderBy(d => d))
                {
                    var name = Path.GetFileName(dir);
                    var album = new AlbumEntry { Id = name, Name = name };
                    foreach (var file in Directory.GetFiles(dir, "*.jpg").OrderBy(f => f))
                    {
                        var bytes = File.ReadAllBytes(file);
                        var (w, h) = JpegSize(bytes);
                        album.Photos.Add(new AlbumPhoto
                        {
                            Id = name + "/" + Path.GetFileName(file),
                            Name = Path.GetFileNameWithoutExtension(file),
                            Url = baseUrl + "/content/albums/" + Uri.EscapeDataString(name) + "/" + Uri.EscapeDataString(Path.GetFileName(file)),
                            Width = w,
                            Height = h,
                            Size = bytes.Length,
                            Taken = File.GetLastWriteTimeUtc(file),
                        });
                    }
                    albums.Add(album);
                }
            }
            if (IsPhotoCenter(body.Str("provider")))
            {
                foreach (var blob in await _blobs.List(BlobStore.Records, "albums/" + body.Str("userid") + "/"))
                    albums.Add(await UploadedAlbum(await _blobs.ReadText(BlobStore.Records, blob.Name), blob.Modified));
                foreach (var blob in await _blobs.List(BlobStore.Uploads, body.Str("userid") + "/"))
                {
                    var text = await _blobs.ReadText(BlobStore.Uploads, blob.Name);
                    if (text.TrimStart().StartsWith("{") && JObject.Parse(text).Str("albumname").Length > 0)
                        albums.Add(await UploadedAlbum(text, blob.Modified));
                }
            }
            // Photos uploaded to one album name in several requests make up one album.
            return albums.GroupBy(a => a.Id).Select(g => new AlbumEntry
            {
                Id = g.Key,
                Name = g.First().Name,
                Photos = g.SelectMany(a => a.Photos).ToList(),
            }).ToList();
        }

        /// <summary>An album from an upload request {albumname, photos: [{url, name}]}, each photo's
        /// size and dimensions read from its blob.</summary>
        private async Task<AlbumEntry> UploadedAlbum(string json, DateTimeOffset? modified)
        {
            var request = JObject.Parse(json);
            var album = new AlbumEntry { Id = "upload-" + request.Str("albumname"), Name = request.Str("albumname") };
            foreach (var photo in (request["photos"] as JArray ?? new JArray()).OfType<JObject>())
            {
                var bytes = await BlobBytes(photo.Str("url")) ?? new byte[0];
                var (w, h) = JpegSize(bytes);
                album.Photos.Add(new AlbumPhoto
                {
                    Id = album.Id + "/" + photo.Str("name"),
                    Name = photo.Str("name"),
                    Url = photo.Str("url"),
                    Width = w,
                    Height = h,
                    Size = bytes.Length,
                    Taken = modified?.UtcDateTime ?? DateTime.UtcNow,
                });
            }
            return album;
        }

        /// <summary>The bytes of the blob at a blob URL (/account/container/name), null when it is gone.</summary>
        private async Task<byte[]> BlobBytes(string url)
        {
            var blobPath = new Uri(url).AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            return blobPath.Length >= 3 ? await _blobs.ReadBytes(blobPath[1], string.Join("/", blobPath.Skip(2))) : null;
        }

        private async Task<IResult> GetOrderAlbums(JObject body, string baseUrl)
        {
            if (!HasToken(body)) return Wire.Refused("No token for this user.");
            var albums = await Albums(body, baseUrl);
            return Wire.Json(new
            {
                photos = albums.Select(a => new
                {
                    a.Id,
                    a.Name,
                    Thumbnail = a.Photos.FirstOrDefault()?.Url ?? string.Empty,
                    Url = a.Photos.FirstOrDefault()?.Url ?? string.Empty,
                    ParentId = string.Empty,
                    ParentUrl = string.Empty,
                    DateTaken = a.Photos.Any() ? a.Photos.Max(p => p.Taken) : DateTime.UtcNow,
                    NumPhotos = a.Photos.Count,
                })
            });
        }

        /// <summary>One page of an album's photos; Google's start index counts from 1.</summary>
        private async Task<IResult> GetAlbumPhotos(JObject body, string baseUrl)
        {
            if (!HasToken(body)) return Wire.Refused("No token for this user.");
            var album = (await Albums(body, baseUrl)).FirstOrDefault(a => a.Id == body.Str("albumid"));
            if (album == null) return Wire.NotFound("No such album.");
            var firstIndex = body.Str("provider").IndexOf("Google", StringComparison.OrdinalIgnoreCase) >= 0 ? 1 : 0;
            var skip = Math.Max(0, body.Int(firstIndex, "startindex") - firstIndex);
            var take = body.Int(int.MaxValue, "maxphotos");
            return Wire.Json(new
            {
                photos = album.Photos.Skip(skip).Take(take).Select(p => new
                {
                    p.Id,
                    p.Name,
                    Url = p.Url,
                    DownloadUrl = p.Url,
                    Thumbnail = p.Url,
                    p.Width,
                    p.Height,
                    Size = (double)p.Size,
                    DateTaken = p.Taken,
                })
            });
        }

        /// <summary>The bytes of one of the user's album photos, by its URL.</summary>
        private async Task<IResult> GetPhoto(JObject body, string baseUrl)
        {
            if (!HasToken(body)) return Wire.Refused("No token for this user.");
            var url = body.Str("photourl");
            var photo = (await Albums(body, baseUrl)).SelectMany(a => a.Photos).FirstOrDefault(p => p.Url == url);
            if (photo == null) return Wire.NotFound("No such photo.");
            var local = baseUrl + "/content/albums/";
            if (url.StartsWith(local))
            {
                var parts = url.Substring(local.Length).Split('/').Select(Uri.UnescapeDataString).ToArray();
                return Results.Bytes(File.ReadAllBytes(Path.Combine(_albumFolder, parts[0], parts[1])), "application/octet-stream");
            }
            var bytes = await BlobBytes(url);
            return bytes == null ? Wire.NotFound("The photo's blob is gone.") : Results.Bytes(bytes, "application/octet-stream");
        }

        private async Task<IResult> UploadPhotosToAlbum(JObject body)
        {
            if (!HasToken(body)) return Wire.Refused("No token for this user.");
            var name = body.Str("albumname");
            if (name.Length == 0 || !(body["photos"] is JArray photos) || photos.Count == 0)
                return Wire.Bad("An album name and photos are required.");
            await _blobs.WriteText(BlobStore.Records, "albums/" + body.Str("userid") + "/" + Guid.NewGuid().ToString("N") + ".json", body.ToString());
            return Wire.Json(new { albumname = name, photos = photos.Count });
        }

        /// <summary>Where the app puts photos for the photo centre (assets) and the album request (uploads).</summary>
        private async Task<IResult> GetUploadSasToken(JObject body)
        {
            var clientId = body.Str("ClientId", "clientid");
            if (clientId.Length == 0) return Wire.Bad("ClientId is required.");
            var upload = await _blobs.Location(BlobStore.Uploads, clientId);
            var asset = await _blobs.Location(BlobStore.Assets, "photocenter-" + clientId);
            return Wire.Json(new
            {
                UploadDestination = upload.Destination,
                UploadSasToken = upload.SasToken,
                AssetDestination = asset.Destination,
                AssetSasToken = asset.SasToken,
            });
        }

        /// <summary>Width and height from a JPEG's start-of-frame marker.</summary>
        private static (int, int) JpegSize(byte[] bytes)
        {
            int i = 2;
            while (i + 9 < bytes.Length)
            {
                if (bytes[i] != 0xFF) { i++; continue; }
                var marker = bytes[i + 1];
                var length = (bytes[i + 2] << 8) | bytes[i + 3];
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    return ((bytes[i + 7] << 8) | bytes[i + 8], (bytes[i + 5] << 8) | bytes[i + 6]);
                i += 2 + length;
            }
            return (0, 0);
        }
    }
}
