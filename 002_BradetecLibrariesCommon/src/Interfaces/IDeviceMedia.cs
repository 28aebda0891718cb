/*
 * Device media work: SetupRepositories receives an album repository, album building and thumbnail
 * jobs are asynchronous, and AcquireThumbnail runs synchronously, defaulting to ThumbEXIF.
 */
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradetec.Libraries.Common.Interfaces
{
    public interface IDeviceMedia
    {
        void SetupRepositories(IAlbumRepository albumRepository);
        Task<List<Album>> BuildDeviceAlbums();
        Task ManagePhotoChanges(Photo photo);
        Task BuildThumbnailsForAlbum(long albumId);
        Task BuildThumbnailsForAlbums();
        void AcquireThumbnail(Media media, ThumbnailType type = ThumbnailType.ThumbEXIF);
    }
}
