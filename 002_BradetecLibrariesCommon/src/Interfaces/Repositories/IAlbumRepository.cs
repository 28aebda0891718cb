/*
 * Album and photo store contract. Initialized is a settable flag, token calls take token, expiry
 * and refresh strings, and albums are added, fetched by id or name, removed or given a key photo.
 * Photos are listed by album object or id, fetched as bytes by URL, and added singly, in bulk or
 * at the top.
 */
using Bradetec.Libraries.Common.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradetec.Libraries.Common.Interfaces.Repositories
{
    public interface IAlbumRepository
    {
        bool Initialized { get; set; }
        Task<bool> HasRepoToken();
        Task<bool> SetRepoToken(string setToken, string expiresIn, string refreshToken);
        Task Add(Album album);
        Task<List<Album>> GetAll();
        Task<Album> GetById(long id);
        Task<List<Album>> GetByName(string name);
        Task Remove(Album album);
        Task SetKeyPhoto(Album album, Photo photo);
        Task<string> GetLatestPhotoPath();
        Task<byte[]> GetPhoto(string url);
        Task<List<Photo>> GetPhotosForAlbum(Album album);
        Task<List<Photo>> GetPhotosForAlbumByAlbumId(long id);
        Task AddPhotoToAlbum(Album album, Photo photo);
        Task AddPhotosToAlbum(Album album, List<Photo> photos);
        Task AddPhotoToTopOfAlbum(Album album, Photo photo);
    }
}
