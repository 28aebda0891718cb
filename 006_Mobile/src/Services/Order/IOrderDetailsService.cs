/*
 * Reads one order by its id: its general details, its payment details or the details of its items.
 */
using System.Threading.Tasks;
using Mobile.Models.Functions;

namespace Mobile.Services.Order
{
    public interface IOrderDetailsService
    {
        Task<OrderDetailsResponse> GetDetailsForOrder(string orderId);
        Task<OrderDetailsResponse> GetPaymentDetailsForOrder(string orderId);
        Task<OrderDetailsResponse> GetItemDetailsForOrder(string orderId);
    }
}
