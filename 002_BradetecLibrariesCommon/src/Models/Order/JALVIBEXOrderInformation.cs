using System;
using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Order
{
	/// <summary>
	/// Roll id, customers, delivery and payment of an order. PickupLocation is "ShipToHome" for a
	/// delivery; ShippingMethod holds a ShippingOptionType number as text.
	/// </summary>
	public class JALVIBEXOrderInformation
	{
		public string ID { get; set; } = string.Empty;
		public Guid GUID { get; set; } = Guid.Empty;
		public string TenantTheme { get; set; } = string.Empty;
		public DateTime DateTimePlaced { get; set; }
		public JALVIBEXOrderCustomer BillTo { get; set; } = new JALVIBEXOrderCustomer();
		public JALVIBEXOrderCustomer ShipTo { get; set; } = new JALVIBEXOrderCustomer();
		public JALVIBEXOrderUserCredentials UserCredentials { get; set; } = new JALVIBEXOrderUserCredentials();
		public string PickupLocation { get; set; } = string.Empty;
		public string ShippingMethod { get; set; } = string.Empty;
		public string ShippingDescription { get; set; } = string.Empty;
		public int ItemCount { get; set; } = 0;
		public JALVIBEXOrderPayment Payment { get; set; } = new JALVIBEXOrderPayment();
		public JALVIBEXOrderAdditionalInfo AdditionalInfo { get; set; } = new JALVIBEXOrderAdditionalInfo();
		public List<JALVIBEXSpecific> Specifics { get; set; } = new List<JALVIBEXSpecific>();
	}
}
