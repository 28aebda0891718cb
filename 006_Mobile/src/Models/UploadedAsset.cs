namespace Mobile.Models
{
    /// <summary>
    /// A photo that has been uploaded with an order: where it went and its size in bytes.
    /// </summary>
    public class UploadedAsset
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public long Size { get; set; }
    }
}
