using Bradetec.Libraries.Common.Models.Extensions;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Product
{
    /// <summary>
    /// A group of products; Name is one of the type names below, compared ignoring case.
    /// </summary>
    public class ProductType
    {
        public const string Print = "Print";
        public const string Canvas = "Canvas";
        public const string Acrylic = "Acrylic";
        public const string MetalPanel = "MetalPanel";
        public const string Mug = "Mug";
        public const string PhotoBook = "PhotoBook";

        /// <summary>
        /// Localization key of the singular title.
        /// </summary>
        public const string TitleSingular = "TitleSingular";

        public int Id { get; set; }
        public string Name { get; set; }
        public string SmallPreviewImageFileName { get; set; }

        /// <summary>
        /// Each product points back to this type, so those loops are left out when written.
        /// </summary>
        [JsonProperty(ReferenceLoopHandling = ReferenceLoopHandling.Ignore, ItemReferenceLoopHandling = ReferenceLoopHandling.Ignore)]
        public List<Product> Products { get; set; } = new List<Product>();
        public List<Attribute> Attributes { get; set; } = new List<Attribute>();
        public List<ProductImage> Images { get; set; } = new List<ProductImage>();
        public List<Localization> Localizations { get; set; } = new List<Localization>();

        public string GetLocalization(string key, string culture)
        {
            return Localizations.GetValue(key, culture);
        }

        public string GetDescription(string key, string culture)
        {
            return Localizations.GetValue(key, culture);
        }
    }
}
