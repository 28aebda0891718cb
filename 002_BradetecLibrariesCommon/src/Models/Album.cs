/*
 * Describes an album of photos and the repository and media source it came from; its Photos list,
 * not each photo, carries the link when stored, since Photo.Album is not written.
 */
using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// DateModified holds DateTime ticks.
    /// </summary>
    public class Album
    {
        public long Id { get; set; }
        public string DisplayName { get; set; }
        public string Path { get; set; }
        public string ThumbnailUrl { get; set; }
        public Photo KeyPhoto { get; set; }
        public List<Photo> Photos { get; set; } = new List<Photo>();
        public RepositorySource RepositorySource { get; set; }
        public MediaSource MediaSource { get; set; }
        public long DateModified { get; set; }
    }
}
