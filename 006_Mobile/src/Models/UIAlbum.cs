using System;
using Bradetec.Libraries.Common.Models;
using MvvmHelpers;

namespace Mobile.Models
{
    /// <summary>
    /// An album as a row of the album list.
    /// </summary>
    public class UIAlbum : ObservableObject
    {
        public Album Album { get; set; }

        public UIAlbum(Album album)
        {
            Album = album;
            AlbumKeyPhoto = new UIPhoto { Photo = album.KeyPhoto ?? (album.Photos.Count > 0 ? album.Photos[0] : null) };
        }

        public UIPhoto AlbumKeyPhoto { get; set; }

        public string AlbumName => Album.DisplayName;

        public bool IsDevicePhotos => Media.DeviceSources.Contains(Album.RepositorySource);

        /// <summary>
        /// The number of photos, e.g. "12", or nothing when the source does not tell it.
        /// </summary>
        public string NumPhotosStr => Album.Photos.Count > 0 ? Album.Photos.Count.ToString() : string.Empty;

        /// <summary>
        /// The last change of the album (DateTime ticks) as a date, e.g. "Jan 03, 2024".
        /// </summary>
        public string AlbumDateStr => Album.DateModified > 0
            ? new DateTime(Album.DateModified).ToString("MMM dd, yyyy")
            : string.Empty;
    }
}
