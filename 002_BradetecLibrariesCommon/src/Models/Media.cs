using Bradetec.Libraries.Common.Repositories;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// A picture from the device or a cloud repository, reachable by Path or by its screen and
    /// thumbnail URLs.
    /// </summary>
    public class Media
    {
        /// <summary>
        /// Cloud repositories used to retry a download that the plain HTTP request was refused.
        /// </summary>
        public static WhiteLabelCloudAlbumRepositoryProvider CloudProviders { get; set; }

        public static List<RepositorySource> DeviceSources = new List<RepositorySource>
        {
            RepositorySource.Device,
            RepositorySource.DeviceCache
        };

        public static List<RepositorySource> CloudSources = new List<RepositorySource>
        {
            RepositorySource.AlrezaPhoto,
            RepositorySource.GoogleDrive,
            RepositorySource.GooglePhoto,
            RepositorySource.Facebook,
            RepositorySource.Instagram
        };

        public Guid Guid { get; set; } = Guid.NewGuid();
        public string Path { get; set; }
        public string ScreenSizeUrl { get; set; }
        public string ThumbnailUrl { get; set; }
        public string DisplayName { get; set; }
        public RepositorySource RepositorySource { get; set; }
        public MediaSource MediaSource { get; set; }

        /// <summary>
        /// Thumbnail bytes kept in memory once read; not stored with the media.
        /// </summary>
        [JsonIgnore]
        public byte[] ThumbnailBytes { get; set; }
        public ThumbnailType ThumbType { get; set; }
    }
}
