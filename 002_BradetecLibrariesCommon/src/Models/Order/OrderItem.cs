/*
 * One line of an Order, linked by OrderId. The constructor sets the inherited ObjectType to
 * OrderItem, and the remaining properties hold SKU, quantity, price, status and XML and JSON
 * strings.
 */
using Bradetec.Libraries.Common.Enumerations;
using System;

namespace Bradetec.Libraries.Common.Models.Order
{
	public class OrderItem : FocusObject
	{
		public OrderItem()
		{
			ObjectType = ObjectType.OrderItem;
		}

		public Guid OrderId { get; set; }
		public string Sku { get; set; }
		public int Quantity { get; set; }
		public double TotalPrice { get; set; }
		public int FulfillmentType { get; set; }
		public string ExternalId { get; set; }
		public int Status { get; set; }
		public string ItemXml { get; set; }
		public string ItemJson { get; set; }
		public string Description { get; set; }
	}
}
