namespace Bradetec.Libraries.Common.Models.Cart
{
    /// <summary>
    /// A digital download in the cart.
    /// </summary>
    public class DigitalOrderItem : CartItem
    {
    }
}
