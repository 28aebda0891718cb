namespace Mobile.Models
{
    /// <summary>
    /// The order id and, per kind of asset, the blob location (no trailing slash) and its SAS
    /// token ("" or "?sv=...").
    /// </summary>
    public class StartOrderResult
    {
        public string OrderId { get; set; }
        public string AssetDestination { get; set; }
        public string AssetSasToken { get; set; } = string.Empty;
        public string TemplateDestination { get; set; }
        public string TemplateSasToken { get; set; } = string.Empty;
        public string OrderDestination { get; set; }
        public string OrderSasToken { get; set; } = string.Empty;
        public string UploadDestination { get; set; }
        public string UploadSasToken { get; set; } = string.Empty;
    }
}
