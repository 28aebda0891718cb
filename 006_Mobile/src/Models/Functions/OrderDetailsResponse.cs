/*
 * Wraps one OrderDetails as Order; it stays null unless set.
 */
namespace Mobile.Models.Functions
{
    public class OrderDetailsResponse
    {
        public OrderDetails Order { get; set; }
    }
}
