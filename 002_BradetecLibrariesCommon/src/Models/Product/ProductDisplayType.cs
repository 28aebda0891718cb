/*
 * Explicit values 0 to 2; None is the default display type.
 */
namespace Bradetec.Libraries.Common.Models.Product
{
	public enum ProductDisplayType
	{
		None = 0,
		SingleColumn = 1,
		DoubleColumn = 2,
	}
}
