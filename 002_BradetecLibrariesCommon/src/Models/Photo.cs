using Newtonsoft.Json;

namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// Orientation is the rotation in degrees (0, 90, 180 or 270) and Size the file size in bytes.
    /// </summary>
    public class Photo : Media
    {
        public long Id { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Orientation { get; set; }
        public int Size { get; set; }
        public string OwnerId { get; set; }

        /// <summary>
        /// The album holding the photo; not stored with the photo, as the album lists its photos.
        /// </summary>
        [JsonIgnore]
        public Album Album { get; set; }
    }
}
