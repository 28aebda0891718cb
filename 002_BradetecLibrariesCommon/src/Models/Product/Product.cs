using Bradetec.Libraries.Common.Models.Extensions;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Globalization;

namespace Bradetec.Libraries.Common.Models.Product
{
    /// <summary>
    /// A catalogue product. Specifications are keyed by SpecificationKey names, for example
    /// "TierPrice" = "1,1:0.29,100:0.25".
    /// </summary>
    public class Product
    {
        public string Id { get; set; }
        public string Sku { get; set; }
        public string LabSku { get; set; }

        /// <summary>
        /// The type lists its products, so a loop back to this product is left out when written.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public ProductType Type { get; set; }
        public Dictionary<string, string> Specifications { get; set; } = new Dictionary<string, string>();
        public List<Pricing> Pricings { get; set; } = new List<Pricing>();
        public List<Attribute> Attributes { get; set; } = new List<Attribute>();
        public List<ProductImage> Images { get; set; } = new List<ProductImage>();
        public List<Localization> Localizations { get; set; } = new List<Localization>();

        public string GetDescription(string key, string culture)
        {
            return Localizations.GetValue(key, culture);
        }

        /// <summary>
        /// The unit price of a single item, as currency of the given culture.
        /// </summary>
        public string GetPriceString(CultureInfo cultureInfo)
        {
            return PriceCalculator.GetCost(this, CostQueryType.UnitCost, 1, false).ToString("C", cultureInfo);
        }

        /// <summary>
        /// Products are the same when their Ids are.
        /// </summary>
        public class ProductComparer : IEqualityComparer<Product>
        {
            public bool Equals(Product x, Product y) => x?.Id == y?.Id;

            public int GetHashCode(Product obj) => obj.Id?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Products are the same when their types have the same Id.
        /// </summary>
        public class ProductTypeComparer : IEqualityComparer<Product>
        {
            public bool Equals(Product x, Product y) => x?.Type?.Id == y?.Type?.Id;

            public int GetHashCode(Product obj) => obj.Type?.Id ?? 0;
        }
    }
}
