namespace Bradetec.Libraries.Common.Models.Cart
{
    /// <summary>
    /// A printed product in the cart.
    /// </summary>
    public class PrintOrderItem : CartItem
    {
    }
}
