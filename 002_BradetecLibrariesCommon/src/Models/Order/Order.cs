/*
 * Order record built on FocusObject, holding the customer, store, items, dates and XML and JSON
 * strings of the order.
 */
using Bradetec.Libraries.Common.Enumerations;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Models.Order
{
	public class Order : FocusObject
	{
		/// <summary>
		/// Qualified because the OrderStatus class in this namespace would otherwise hide the
		/// enumeration.
		/// </summary>
		public Enumerations.OrderStatus Status { get; set; }
		public Order()
		{
			ObjectType = ObjectType.Order;
		}

		public Guid Customer { get; set; }
		public DateTime CreationDate { get; set; }
		public int StoreId { get; set; }
		public string RollId { get; set; }
		/// <summary>
		/// Serializes each item as a repeated OrderItem element with no wrapper.
		/// </summary>
		[XmlElement("OrderItem", typeof(OrderItem))]
		public List<OrderItem> Items { get; set; }
		public bool PrePaid { get; set; }
		public int ShippingType { get; set; }
		public DateTime LastUpdated { get; set; }
		public string OrderXml { get; set; }
		public string OrderJson { get; set; }
		public Origin Origin { get; set; }

	}
}
