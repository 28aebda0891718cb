namespace Bradetec.Libraries.Common.Models.Api
{
    /// <summary>
    /// One product type of the grouped products response, with its products inside.
    /// </summary>
    public class ProductTypeResponseModel
    {
        public Product.ProductType ProductType { get; set; }
    }
}
