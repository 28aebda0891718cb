namespace Bradetec.Libraries.Common.Models.Api
{
    /// <summary>
    /// One product of the flat products response.
    /// </summary>
    public class ProductResponseModel
    {
        public Product.Product Product { get; set; }
    }
}
