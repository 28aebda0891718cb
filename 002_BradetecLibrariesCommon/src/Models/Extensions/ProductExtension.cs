/*
 * Extension helpers that check a product's type and read its dimension and DPI settings from its
 * Specifications. Size formats width and height through FormatDimension, and GetRenderDpi pairs
 * the per-axis render DPI values into a PointF.
 */
using Bradetec.Libraries.Common.Models.Product;
using System;
using System.Drawing;
using System.Web;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    public static class ProductExtension
    {
        /// <summary>
        /// Passed as the fallback when reading either render DPI axis.
        /// </summary>
        public const float DEFAULT_RENDER_DPI = 300;        
        
        public static bool IsTypePrint(this Product.Product product)
        {
            return IsTypePrint(product.Type);
        }

        public static bool IsTypePrint(this ProductType productType)
        {
            return productType.IsType(ProductType.Print);
        }

        public static bool IsType(this Product.Product product, string type)
        {
            return IsType(product.Type,type);
        }

        public static bool IsType(this ProductType productType, string type)
        {
            // Matching compares only the type's Name against the given string, through
            // EqualsIgnoreCase.
            return productType.Name.EqualsIgnoreCase(type);
        }

        public static string Size(this Product.Product product)
        {
            float width = product.Specifications.GetFloat(SpecificationKey.Width);
            float height = product.Specifications.GetFloat(SpecificationKey.Height);

            return FormatDimension(width) + "x" + FormatDimension(height);
        }
        // to format 6.0000 to 6 and 6.5000 to 6.50 
        public static string FormatDimension(float dim)
        {
            // Formats to two decimals in the current culture. For 6.0 this gives "6.00", which
            // ends in "00" and is replaced by the integer part "6"; 6.5 stays "6.50".
            string formattedDim = string.Format("{0:0.00}", dim);
            return formattedDim.EndsWith("00") ? ((int)dim).ToString() : formattedDim;
        }

        public static float GetMinimumDpi(this Product.Product product)
        {
            return product.Specifications.GetFloat(SpecificationKey.MinimumDpi);
        }

        private static float GetRenderDpi(this Product.Product product, SpecificationKey key)
        {
            return product.Specifications.GetFloat(key, DEFAULT_RENDER_DPI);
        }

        /// <summary>
        /// Each axis is read separately under its own key, with DEFAULT_RENDER_DPI passed as the
        /// fallback for each.
        /// </summary>
        public static PointF GetRenderDpi(this Product.Product product)
        {
            float x = product.GetRenderDpi(SpecificationKey.RenderDpiX);
            float y = product.GetRenderDpi(SpecificationKey.RenderDpiY);

            return new PointF(x, y);
        }
    }
}
