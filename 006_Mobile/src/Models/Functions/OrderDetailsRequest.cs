using Bradetec.Libraries.Common.Models.Api;

namespace Mobile.Models.Functions
{
    /// <summary>
    /// Asks for one order of the client: its details, its payment or its items.
    /// </summary>
    public class OrderDetailsRequest : ClientDetails
    {
        public string OrderId { get; set; }

        public OrderDetailsRequest(ClientDetails clientDetails, string orderId) : base(clientDetails)
        {
            OrderId = orderId;
        }
    }
}
