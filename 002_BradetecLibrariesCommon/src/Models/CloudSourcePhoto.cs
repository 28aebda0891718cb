namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// A photo of a cloud provider, known there by PhotoId.
    /// </summary>
    public class CloudSourcePhoto : Photo
    {
        public string PhotoId { get; set; }
        public string ProviderName { get; set; }
    }
}
