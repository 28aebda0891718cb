using System;
using Bradetec.Libraries.Common.Models.Content;

namespace Mobile.Models
{
    /// <summary>
    /// A multi-surface project kept on the device: the product being built with its templates,
    /// the theme it started from and a preview picture.
    /// </summary>
    public class SavedProjectTemplate
    {
        public Guid ProjectId { get; set; } = Guid.NewGuid();
        public MobilePrint Product { get; set; }
        public Theme Theme { get; set; }
        public DateTime CreationDate { get; set; }

        public string Date => CreationDate.ToLocalTime().ToString("MMM dd, yyyy");

        /// <summary>
        /// JPEG bytes of the front surface; written to PreviewPath when the project is saved.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public byte[] PreviewImage { get; set; }

        public string PreviewPath { get; set; }
    }
}
