namespace Bradetec.Libraries.Common.Models.Product
{
    /// <summary>
    /// The unit price that applies from MinQuantity up.
    /// </summary>
    public class TierPriceSet
    {
        public int MinQuantity { get; set; }
        public decimal Price { get; set; }
    }
}
