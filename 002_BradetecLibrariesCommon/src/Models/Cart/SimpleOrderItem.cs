namespace Bradetec.Libraries.Common.Models.Cart
{
    /// <summary>
    /// A plain product in the cart, sold by SKU and quantity.
    /// </summary>
    public class SimpleOrderItem : CartItem
    {
    }
}
