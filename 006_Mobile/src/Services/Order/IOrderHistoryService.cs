/*
 * Reads the list of orders that the given client has placed.
 */
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;
using Mobile.Models.Functions;

namespace Mobile.Services.Order
{
    public interface IOrderHistoryService
    {
        Task<GetOrdersResponse> GetOrderHistory(ClientDetails clientDetails);
    }
}
