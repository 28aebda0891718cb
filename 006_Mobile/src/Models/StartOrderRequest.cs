using Bradetec.Libraries.Common.Models.Api;

namespace Mobile.Models
{
    /// <summary>
    /// Start-order request: the client details and the order id, empty for a new order.
    /// </summary>
    public class StartOrderRequest : ClientDetails
    {
        public string OrderId { get; set; } = string.Empty;

        public StartOrderRequest(ClientDetails clientDetails) : base(clientDetails)
        {
        }
    }
}
