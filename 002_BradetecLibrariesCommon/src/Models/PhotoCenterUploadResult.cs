namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// Where to upload a photo for the Photo Center, and the SAS token that allows it; the
    /// album request goes to UploadDestination under UploadSasToken.
    /// </summary>
    public class PhotoCenterUploadResult
    {
        public string AssetDestination { get; set; }
        public string AssetSasToken { get; set; }
        public string UploadDestination { get; set; }
        public string UploadSasToken { get; set; }
    }
}
