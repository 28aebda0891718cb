using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Extensions
{
    /// <summary>
    /// The lab SKU of a product for an ordered quantity. The tier SKU specification pairs with the
    /// tier price one: "min:sku,min:sku" in ascending order (a leading price type item is
    /// skipped), and the SKU of the largest minimum not above the quantity is used. Without a
    /// matching tier the product's LabSku is used.
    /// </summary>
    public static class SkuCalculator
    {
        public static string GetLabSku(Product.Product product, int quantity, bool shipToHome)
        {
            string tierSku = product.Specifications.GetString(shipToHome ? SpecificationKey.ShipToHomeTierSku : SpecificationKey.TierSku);
            if (string.IsNullOrWhiteSpace(tierSku) && shipToHome)
                tierSku = product.Specifications.GetString(SpecificationKey.TierSku);

            string sku = null;
            var bestMinimum = int.MinValue;
            foreach (var set in Parse(tierSku))
            {
                if (quantity >= set.Key && set.Key > bestMinimum)
                {
                    bestMinimum = set.Key;
                    sku = set.Value;
                }
            }

            return string.IsNullOrWhiteSpace(sku) ? product.LabSku : sku;
        }

        private static IEnumerable<KeyValuePair<int, string>> Parse(string tierSku)
        {
            if (string.IsNullOrWhiteSpace(tierSku)) yield break;

            foreach (var item in tierSku.Split(','))
            {
                var parts = item.Split(':');
                if (parts.Length != 2 || !int.TryParse(parts[0].Trim(), out var minimum)) continue;
                yield return new KeyValuePair<int, string>(minimum, parts[1].Trim());
            }
        }
    }
}
