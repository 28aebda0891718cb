/*
 * Keeps device albums in a list supplied by the caller and serves album and photo lookups from it,
 * returning finished tasks. The token and photo-download members return fixed values. Every photo
 * operation finds its album by Id again, so albums passed in only need a matching Id.
 * MoveCameraAlbumToTop reorders the list it is given, not the stored one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using System;

namespace Bradetec.Libraries.Common.Repositories
{
    public class DeviceAlbumRepository : IAlbumRepository
    {
        /// <summary>
        /// Holds the caller's list by reference, so Add, Remove and photo inserts change that same
        /// list.
        /// </summary>
        private readonly List<Album> _albums;
        public bool Initialized { get; set; }
        public DeviceAlbumRepository(List<Album> albums)
        {
            _albums = albums;
           
        }

        public async Task<bool> HasRepoToken()
        {
            return true;
        }

        public async Task<bool> SetRepoToken(string setToken, string expiresIn, string refreshToken)
        {          
            return true;
        }

        public async Task<byte[]> GetPhoto(string url)
        {
            return null;
        }

        public virtual Task Add(Album album)
        {
            _albums.Add(album);
            return Task.CompletedTask;
        }

        public virtual Task<List<Album>> GetAll()
        {
            return Task.FromResult(_albums);
        }

        public virtual Task<Album> GetById(long id)
        {
            // List.Find returns null when no album has the id.
            return Task.FromResult(_albums.Find(x => x.Id == id));
        }

        public virtual Task<List<Album>> GetByName(string name)
        {
            // Equals here is an exact, case-sensitive comparison, so "camera" does not match
            // "Camera".
            return Task.Run(() => _albums.Where(x => x.DisplayName.Equals(name)).ToList());
        }

        

        public virtual Task Remove(Album album)
        {
            _albums.Remove(album);
            return Task.CompletedTask;
        }

        public virtual Task SetKeyPhoto(Album album, Photo photo)
        {
            album.KeyPhoto = photo;
            return Task.CompletedTask;
        }
        /// <summary>
        /// Walks albums in list order and takes the first key photo with a non-blank path and a
        /// pixel area under 10,000,000. For example, 4000x3000 (12,000,000) is skipped and
        /// 3000x2000 (6,000,000) is taken. Returns an empty string if nothing qualifies or the list
        /// is empty.
        /// </summary>
        public Task<string> GetLatestPhotoPath()
        {
            string path = string.Empty;
            if (_albums != null && _albums.Count > 0)
            {
                foreach (Album album in _albums) {
                    if(album.KeyPhoto != null && !string.IsNullOrWhiteSpace(album.KeyPhoto.Path))
                    {
                        if((album.KeyPhoto.Width * album.KeyPhoto.Height) < 10000000)
                        {
                            path = album.KeyPhoto.Path;
                            break;
                        }
                    }
                }
            }
            return Task.FromResult(path);
        }

        /// <summary>
        /// Reads only the first album and applies no size limit, so this can describe a different
        /// photo from the one GetLatestPhotoPath picks. Returns 0 when that album has no usable key
        /// photo.
        /// </summary>
        public int GetLatestPhotoOrientation()
        {
            if (_albums != null && _albums.Count > 0 && _albums[0].KeyPhoto != null && !string.IsNullOrWhiteSpace(_albums[0].KeyPhoto.Path))
            {
                return _albums[0].KeyPhoto.Orientation;
            }
            return 0;
        }

        public Task<List<Photo>> GetPhotosForAlbum(Album album)
        {
            // If no album has this Id, Find returns null and reading Photos throws a
            // NullReferenceException. The same holds for the methods below.
            return Task.FromResult(_albums.Find(x => x.Id == album.Id).Photos);
        }

        public Task<List<Photo>> GetPhotosForAlbumByAlbumId(long id)
        {
            return Task.Run(() => _albums.Find(x => x.Id == id).Photos);
        }

        public Task AddPhotoToAlbum(Album album, Photo photo)
        {
            _albums.Find(x => x.Id == album.Id).Photos.Add(photo);
            return Task.CompletedTask;
        }

        public Task AddPhotoToTopOfAlbum(Album album, Photo photo)
        {
            // Inserting at index 0 puts the newest photo first. AddPhotoToAlbum appends it at the
            // end instead.
            _albums.Find(x => x.Id == album.Id).Photos.Insert(0, photo);
            return Task.CompletedTask;
        }

        public Task AddPhotosToAlbum(Album album, List<Photo> photos)
        {
            _albums.Find(x => x.Id == album.Id).Photos.AddRange(photos);
            return Task.CompletedTask;
        }
        public Task MoveCameraAlbumToTop(List<Album> albums)
        {
            // Matches "Camera" or "Appareil photo" in any letter case and takes the first match in
            // list order.
            Album cameraAlbum = albums.Find(a => a.DisplayName.Equals("Camera", StringComparison.OrdinalIgnoreCase) || a.DisplayName.Equals("Appareil photo", StringComparison.OrdinalIgnoreCase));
            int cameraAlbumIndex = albums.FindIndex(a => a.DisplayName.Equals("Camera", StringComparison.CurrentCultureIgnoreCase) || a.DisplayName.Equals("Appareil photo", StringComparison.OrdinalIgnoreCase));
            // The index is only used to skip the move when the camera album is already first.
            if (cameraAlbum != null && cameraAlbumIndex != 0)
            {
                albums.Remove(cameraAlbum);
                albums.Insert(0, cameraAlbum);
            }

            return Task.CompletedTask;
        }
    }
}
