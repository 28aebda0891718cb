/*
 * Cancels chosen items of one order for a client and answers whether that succeeded.
 */
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;

namespace Mobile.Services.Order
{
    public interface IOrderCancelService
    {
        Task<bool> CancelOrders(ClientDetails clientDetails, string orderId, string[] itemIds);
    }
}
