using Bradetec.Libraries.Common.Interfaces.Repositories;

namespace Mobile.Services.Order
{
    /// <summary>
    /// Orders kept by the order repository.
    /// </summary>
    public class OrderService : IOrderService
    {
        private readonly IOrderRepository _orderRepository;

        public OrderService(IOrderRepository orderRepository)
        {
            _orderRepository = orderRepository;
        }
    }
}
