namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// A photo to upload to the Photo Center, already stored at PhotoCenterBlobStorageUrl.
    /// </summary>
    public class PhotoCenterPhoto : Photo
    {
        public string PhotoCenterBlobStorageUrl { get; set; }
    }
}
