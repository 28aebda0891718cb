using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Product
{
    /// <summary>
    /// A parsed tier price string: the price type and its sets in the order given.
    /// </summary>
    public class TierPrice
    {
        public TierPriceType PriceType { get; set; }
        public List<TierPriceSet> TierPriceSets { get; set; }
    }
}
