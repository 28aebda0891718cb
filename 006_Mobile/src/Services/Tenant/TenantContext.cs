using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bradetec.Libraries.Common.Models.Product;

namespace Mobile.Services.Tenant
{
    using Product = Bradetec.Libraries.Common.Models.Product.Product;

    public class TenantContext : ITenantContext
    {
        public RetailerCode Code { get; set; }
        public CultureInfo Culture { get; set; }

        /// <summary>
        /// Null until the first product sync, which App uses to force that sync.
        /// </summary>
        public List<Product> Products { get; set; }

        /// <summary>
        /// One entry per type id, in the order the catalogue first names each type.
        /// </summary>
        public List<ProductType> GetProductTypes()
        {
            if (Products == null) return new List<ProductType>();

            return Products.Where(p => p.Type != null)
                           .GroupBy(p => p.Type.Id)
                           .Select(g => g.First().Type)
                           .ToList();
        }

        /// <summary>
        /// The type name is matched without regard to case, e.g. "print" finds the "Print" products.
        /// </summary>
        public List<Product> GetProducts(string productTypeName)
        {
            if (Products == null) return new List<Product>();

            return Products.FindAll(p => p.Type != null && string.Equals(p.Type.Name, productTypeName, StringComparison.OrdinalIgnoreCase));
        }

        public List<Product> GetProducts(int productTypeId)
        {
            if (Products == null) return new List<Product>();

            return Products.FindAll(p => p.Type != null && p.Type.Id == productTypeId);
        }

        public Product GetProductBySku(string sku)
        {
            return Products?.FirstOrDefault(p => p.Sku == sku);
        }

        /// <summary>
        /// Currency text in the tenant's culture, e.g. 12.5 gives "$12.50" for en-US.
        /// </summary>
        public string FormatPrice(decimal price)
        {
            return price.ToString("C", Culture ?? CultureInfo.CurrentCulture);
        }
    }
}
