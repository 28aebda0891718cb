using Bradetec.Libraries.Common.Models.Api;

namespace Mobile.Models.Functions
{
    /// <summary>
    /// The items of an order to cancel, by their order item ids (e.g. "1234_01").
    /// </summary>
    public class CancelOrderItemsRequest : OrderDetailsRequest
    {
        public string[] ItemIds { get; set; }

        public CancelOrderItemsRequest(ClientDetails clientDetails, string orderId, string[] itemIds) : base(clientDetails, orderId)
        {
            ItemIds = itemIds;
        }
    }
}
