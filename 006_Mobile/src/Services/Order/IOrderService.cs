namespace Mobile.Services.Order
{
    /// <summary>
    /// Registered with the container for the order views that resolve it; it has no calls of its
    /// own.
    /// </summary>
    public interface IOrderService
    {
    }
}
