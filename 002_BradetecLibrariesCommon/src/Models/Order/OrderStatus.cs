/*
 * Status record for an order, linked by OrderId, with a date, a status enumeration value,
 * comments, a tracking code and a carrier.
 */
using Bradetec.Libraries.Common.Enumerations;
using System;

namespace Bradetec.Libraries.Common.Models.Order
{
	public class OrderStatus : FocusObject
	{
		public Guid OrderId { get; set; }
		public DateTime Date { get; set; }
		public Enumerations.OrderStatus Status { get; set; }
		public string Comments { get; set; }
		public string TrackingCode { get; set; }
		public string Carrier { get; set; }
	}
}
