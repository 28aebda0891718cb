using System.Collections.Generic;

namespace Mobile.Models
{
    /// <summary>
    /// The items of an order that are made in one place, with their status and whether each can
    /// still be cancelled.
    /// </summary>
    public class OrderItemGroup
    {
        public string Name { get; set; }
        public List<ItemDetails> Items { get; set; } = new List<ItemDetails>();
    }
}
