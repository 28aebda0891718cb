using System.Collections.Generic;
using System.Globalization;
using Bradetec.Libraries.Common.Models.Product;

namespace Mobile.Services.Tenant
{
    using Product = Bradetec.Libraries.Common.Models.Product.Product;

    /// <summary>
    /// The retailer the app runs for, its culture and its product catalogue.
    /// </summary>
    public interface ITenantContext
    {
        RetailerCode Code { get; set; }
        CultureInfo Culture { get; set; }
        List<Product> Products { get; set; }

        List<ProductType> GetProductTypes();
        List<Product> GetProducts(string productTypeName);
        List<Product> GetProducts(int productTypeId);
        Product GetProductBySku(string sku);
        string FormatPrice(decimal price);
    }
}
