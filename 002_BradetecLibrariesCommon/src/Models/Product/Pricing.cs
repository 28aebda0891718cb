namespace Bradetec.Libraries.Common.Models.Product
{
    /// <summary>
    /// A plain unit price, used when a product has no tier price.
    /// </summary>
    public class Pricing
    {
        public double Price { get; set; }
    }
}
