using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// A cloud album; PhotoCenterAlbumId holds the service id when it is not a number.
    /// </summary>
    public class PhotoCenterAlbum : Album
    {
        public string PhotoCenterAlbumId { get; set; }
        public string PhotoCenterParentId { get; set; }
        public string PhotoCenterParentUrl { get; set; }

        public PhotoCenterAlbum(List<Photo> photos)
        {
            Photos = photos;
        }
    }
}
