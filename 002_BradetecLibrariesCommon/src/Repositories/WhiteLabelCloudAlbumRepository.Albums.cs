using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models;

namespace Bradetec.Libraries.Common.Repositories
{
    /// <summary>
    /// Album lookups go through GetAll, so each one asks the service again. Albums cannot be
    /// created, removed or reordered through the service.
    /// </summary>
    public partial class WhiteLabelCloudAlbumRepository
    {
        public Task Add(Album album)
        {
            throw new NotImplementedException();
        }

        public async Task<Album> GetById(long id)
        {
            return (await GetAll()).Find(x => x.Id == id);
        }

        public async Task<List<Album>> GetByName(string name)
        {
            return (await GetAll()).Where(x => x.DisplayName == name).ToList();
        }

        public Task Remove(Album album)
        {
            throw new NotImplementedException();
        }

        public Task SetKeyPhoto(Album album, Photo photo)
        {
            album.KeyPhoto = photo;
            return Task.CompletedTask;
        }

        public Task<string> GetLatestPhotoPath()
        {
            throw new NotImplementedException();
        }

        public async Task<List<Photo>> GetPhotosForAlbumByAlbumId(long id)
        {
            return await GetPhotosForAlbum(await GetById(id));
        }

        public Task AddPhotoToAlbum(Album album, Photo photo)
        {
            return AddPhotosToAlbum(album, new List<Photo> { photo });
        }

        /// <summary>
        /// The service keeps no order within an album, so this is the same as AddPhotoToAlbum.
        /// </summary>
        public Task AddPhotoToTopOfAlbum(Album album, Photo photo)
        {
            return AddPhotoToAlbum(album, photo);
        }
    }
}
