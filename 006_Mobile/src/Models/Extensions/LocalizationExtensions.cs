using System;
using System.Collections.Generic;
using Bradetec.Libraries.Common.Models.Product;

namespace Mobile.Models.Extensions
{
    public static class LocalizationExtensions
    {
        /// <summary>
        /// The product's actions menu: each entry names a ProductOperation and carries the label
        /// to show for it. Entries that name no operation are skipped.
        /// </summary>
        public static Dictionary<ProductOperation, string> ConvertToProductOperations(this List<Bradetec.Libraries.Common.Models.Localization> localizations)
        {
            var operations = new Dictionary<ProductOperation, string>();
            foreach (var localization in localizations)
            {
                if (Enum.TryParse(localization.Name, true, out ProductOperation operation))
                    operations[operation] = localization.Value;
            }
            return operations;
        }
    }
}
