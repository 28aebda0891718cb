using System;

namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// An album or photo as the album service describes it; NumPhotos is -1 when unknown and Size
    /// is in bytes.
    /// </summary>
    public class PhotoCenterPhotoModel
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string DownloadUrl { get; set; }
        public string Thumbnail { get; set; }
        public string ParentId { get; set; }
        public string ParentUrl { get; set; }
        public DateTime DateTaken { get; set; }
        public int NumPhotos { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public double Size { get; set; }
    }
}
