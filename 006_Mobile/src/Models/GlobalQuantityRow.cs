/*
 * A cart row holding the product sizes it shows, kept out of JSON serialization.
 */
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Localization.Resx;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Mobile.Models
{
    public class GlobalQuantityRow : CartCell
    {
        [JsonIgnore]
        public List<Bradetec.Libraries.Common.Models.Product.Product> CurrentSizesDisplayed { get; set; }

        public GlobalQuantityRow(List<Bradetec.Libraries.Common.Models.Product.Product> sizes) : base()
        {
            if (sizes != null)
            {
                // Reverse works in place, so the caller's list is reordered too. A null list
                // leaves CurrentSizesDisplayed null.
                sizes.Reverse();
                CurrentSizesDisplayed = sizes;
            }
        }
    }
}
