using System;
using System.Collections.Generic;

namespace Mobile.Models
{
    /// <summary>
    /// An order as the order history and order details answers describe it. The details add the
    /// lab order (OrderData, TPXXML), the payment (PaymentData, JSON text) and the item groups.
    /// </summary>
    public class OrderDetails
    {
        public string OrderId { get; set; }
        public DateTime CreationDateTime { get; set; }
        public string PreviewPath { get; set; }
        public int Status { get; set; }
        public string OrderData { get; set; }
        public string PaymentData { get; set; }
        public List<OrderItemGroup> ItemGroup { get; set; } = new List<OrderItemGroup>();
    }
}
