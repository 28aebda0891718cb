/*
 * Marks the top row of the cart list, a cart cell with no data of its own.
 */
namespace Mobile.Models
{
    public class CartTopHeader : CartCell
    {
        public CartTopHeader() : base() { }
    }
}
