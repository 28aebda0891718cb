/*
 * Explicit values 0 to 4; None is 0 and the default.
 */
namespace Bradetec.Libraries.Common.Models.Product
{
	public enum ProductImageType
	{
		None = 0,
		Banner = 1,
		ProductPreview = 2,
        Lifestyle = 3,
        ProductOption = 4,
	}
}
