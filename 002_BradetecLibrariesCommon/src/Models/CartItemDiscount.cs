namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// A discount applied to the cart.
    /// </summary>
    public class CartItemDiscount
    {
    }
}
