namespace Bradetec.Libraries.Common.Models.Extensions
{
    public partial class PriceCalculator
    {
        /// <summary>
        /// Block pricing gets no tier sets to price from, so it gives no price: -1, as for a
        /// product without any price.
        /// </summary>
        private static decimal GetBlockCost(CostQueryType costQueryType, int quantity)
        {
            return -1.0M;
        }
    }
}
