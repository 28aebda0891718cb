/*
 * Resolves a Media item's path for a requested size and loads its bytes. GetBytesAsync chooses the
 * path through GetPathForMediaSize. It then reads device files from disk, or fetches remote
 * sources over a shared HttpClient. When the server answers Forbidden, it falls back to a provider
 * from Media.CloudProviders. A thumbnail already held in ThumbnailBytes skips the load entirely.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Repositories;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class MediaExtension
    {
        /// <summary>
        /// One HttpClient instance is shared by every call rather than created per request.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();

        public static string GetPathForMediaSize(this Media media, MediaSize size)
        {
            switch (size)
            {
                case MediaSize.Full:
                    return media.Path;
                case MediaSize.Screen:
                    // Screen and Thumb fall back to the full Path when their own URL is blank, so
                    // a missing thumbnail URL loads the full image.
                    return string.IsNullOrWhiteSpace(media.ScreenSizeUrl) ? media.Path : media.ScreenSizeUrl;
                case MediaSize.Thumb:
                    return string.IsNullOrWhiteSpace(media.ThumbnailUrl) ? media.Path : media.ThumbnailUrl;
                default:
                    return media.Path;
            }
        }

        public static string GetFileName(this Media media)
        {
            // The name pairs the Guid with Path's extension, so a Path ending in ".jpg" gives the
            // Guid followed by ".jpg".
            return media.Guid + Path.GetExtension(media.Path);
        }

        public static async Task<byte[]> GetBytesAsync(this Media media, MediaSize size)
        {
            if (size == MediaSize.Thumb && media.ThumbnailBytes != null) return media.ThumbnailBytes;

            var path = media.GetPathForMediaSize(size);
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("GetBytesAsync: path is empty!");
            }

            switch (media.RepositorySource)
            {
                case RepositorySource.AlrezaPhoto:
                case RepositorySource.GooglePhoto:
                case RepositorySource.Facebook:
                case RepositorySource.TemplateAssets:
                    // Asking a remote source for a thumbnail also sets ThumbType on the media
                    // object as a side effect.
                    if (size == MediaSize.Thumb) media.ThumbType = ThumbnailType.ThumbMini;
                    return await GetBytesViaHttp(media, path);
                        

                case RepositorySource.Device:
                case RepositorySource.DeviceCache:
                    // Device paths are read synchronously from the local file system despite the
                    // async signature.
                    return File.ReadAllBytes(path);
                default:
                    throw new ArgumentException("GetBytesAsync: '" + media.RepositorySource + "' unhandled!");
            }
        }

        private static async Task<byte[]> GetBytesViaHttp(this Media media, string path)
        {
            var response = await _httpClient.GetAsync(path);
            // Only 200 returns content; 403 goes to the cloud provider, and every other status
            // yields null.
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return await response.Content.ReadAsByteArrayAsync();
            }
            else if (response.StatusCode == System.Net.HttpStatusCode.Forbidden)
            {
                //Retry request one more time via the WhiteLabelCloudAlbum
                return await media.GetBytesViaCloudProvider(path);
            }

            return null;
        }

        private static async Task<byte[]> GetBytesViaCloudProvider(this Media media, string path)
        {
            // Null is returned when no provider registry is set or none matches the media's
            // RepositorySource.
            if (Media.CloudProviders == null)
            {
                return null;
            }

            var repo = Media.CloudProviders.GetProvider(media.RepositorySource);
            if (repo == null)
            {
                return null;
            }

            return await repo.GetPhoto(path);
        }

        public static bool IsOnDevice(this Media media)
        {
            return media.RepositorySource == RepositorySource.Device ||
                media.RepositorySource == RepositorySource.DeviceCache;
        }


        public static async Task<bool> DoesTheSourceExists(this Media media)
        {
            // Existence is judged only by fetching ThumbnailUrl through the cloud provider, so
            // without a matching provider this is false.
            return await media.GetBytesViaCloudProvider(media.ThumbnailUrl) != null;
        }
    }
}
