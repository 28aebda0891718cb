/*
 * Asynchronous order lookups returning all orders, or one order by int or string id.
 */
using Bradetec.Libraries.Common.Models.Order;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradetec.Libraries.Common.Interfaces.Repositories
{
    public interface IOrderRepository
    {
        Task<List<Order>> GetOrders();
        Task<Order> GetOrderById(int id);
        Task<Order> GetOrderById(string id);
    }
}
