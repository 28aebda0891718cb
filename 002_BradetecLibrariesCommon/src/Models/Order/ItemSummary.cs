/*
 * Plain data holder pairing a SKU and its modifier with a quantity.
 */
namespace Bradetec.Libraries.Common.Models.Order
{
	public class ItemSummary
	{
		public string Sku { get; set; }
		public int Quantity { get; set; }
		public string SkuModifier { get; set; }
	}
}
