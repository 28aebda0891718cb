using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Shipping;
using Bradetec.Libraries.ShippingServices.Models;

namespace Mobile.Services.Shipping
{
    /// <summary>
    /// Where and when the products of a cart can be made: per-SKU fulfilment for a store or for
    /// shipping, the shipping options with their costs, and the pickup time of a store.
    /// </summary>
    public interface IFulfillmentService
    {
        Task<FulfillmentResponse> GetFulfillment(string pickupLocation, IDictionary<string, int> products, string orderId);
        Task<IDictionary<string, ShippingCostAndTime>> GetShippingCosts(IDictionary<string, int> products);
        Task<WarehouseTimeResponse> GetWarehouseTime(string pickupLocation, IDictionary<string, int> products);
    }
}
