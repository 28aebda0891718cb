using System.Collections.Generic;

namespace Mobile.Models.Functions
{
    /// <summary>
    /// The order history answer: the client's orders, newest first as the service sends them.
    /// </summary>
    public class GetOrdersResponse
    {
        public List<OrderDetails> Orders { get; set; } = new List<OrderDetails>();
    }
}
