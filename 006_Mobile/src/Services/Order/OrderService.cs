namespace Mobile.Services.Order
{
    /// <summary>
    /// The order service the container gives the order views; it has no calls of its own.
    /// </summary>
    public class OrderService : IOrderService
    {
    }
}
