namespace Bradetec.Libraries.Common.Models.Product
{
    /// <summary>
    /// An image of a product or type for one role and culture.
    /// </summary>
    public class ProductImage
    {
        public ProductImageType Type { get; set; }
        public string Culture { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
    }
}
