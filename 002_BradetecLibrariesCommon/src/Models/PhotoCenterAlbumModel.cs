namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// The album service's answer: a list of albums, or of the photos of one album.
    /// </summary>
    public class PhotoCenterAlbumModel
    {
        public PhotoCenterPhotoModel[] photos { get; set; }
    }
}
