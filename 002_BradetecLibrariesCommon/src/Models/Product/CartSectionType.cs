/*
 * Two implicit values; Product is 0 and the default.
 */
namespace Bradetec.Libraries.Common.Models.Product
{
    public enum CartSectionType
    {
        Product,
        ProductOption
    }
}
