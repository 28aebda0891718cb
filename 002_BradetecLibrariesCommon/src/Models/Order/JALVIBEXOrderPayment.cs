/*
 * Payment block of the order XML. Only Type is an attribute; every other property becomes a child
 * element holding card, discount, total and tax values.
 */
using System;
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Models.Order
{
	public class JALVIBEXOrderPayment
	{
		[XmlAttribute]
		public int Type { get; set; } = 0;
		public int Encrypted { get; set; } = 0;
		public int CardType { get; set; } = 0;
		public string CardDescription { get; set; } = string.Empty;
		public string CardNumber { get; set; } = string.Empty;
		public string CardName { get; set; } = string.Empty;
		public string CardExpiry { get; set; } = string.Empty;
		public string AccountNumber { get; set; } = string.Empty;
		public string DiscountCode { get; set; } = string.Empty;
		public double Discount { get; set; } = 0;
		public double SubTotal { get; set; } = 0;
		public double Total { get; set; } = 0;
		public double Shipping { get; set; } = 0;
		public double TaxRate { get; set; } = 0;
		/// <summary>
		/// Defaults to -1, unlike the other numeric fields, which start at 0.
		/// </summary>
		public double ShippingTaxRate { get; set; } = -1;
		public double Tax { get; set; } = 0;
		public int Authorization { get; set; } = 0;
	}
}
