/*
 * Picks an image file path of a given type from a product's images. It prefers a match for the
 * requested culture, falls back to any image of that type, and then to a caller-supplied default,
 * which is also returned when the collection is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class ProductImageExtensions
    {
        public static string GetProductImagePath(this ICollection<Product.ProductImage> Images, Product.ProductImageType type, string culture = "",string defaultValue="")
        {
            if (Images != null) {
                string productImagePath = string.Empty;

                if (!string.IsNullOrWhiteSpace(culture))
                {
                    // Culture is compared case-insensitively, and a matching image whose FilePath
                    // is null counts as no match.
                    var productImage = Images.FirstOrDefault(x => x.Type == type && x.Culture.Equals(culture, StringComparison.InvariantCultureIgnoreCase));
                    productImagePath = (productImage != null && productImage.FilePath != null) ? productImage.FilePath : string.Empty;
                }
                //Fallback to the defaut...
                if (string.IsNullOrWhiteSpace(productImagePath))
                {
                    // Reached when no culture was given or the culture lookup found nothing
                    // usable; it takes the first image of the type regardless of culture.
                    var image = Images.FirstOrDefault(x => x.Type == type);
                    if (image!=null)
                    {
                        productImagePath = image.FilePath;
                    }
                    else
                    {
                        productImagePath = defaultValue;
                    }

                }
                return productImagePath;
            } else
            return defaultValue;
        }
    }
}
