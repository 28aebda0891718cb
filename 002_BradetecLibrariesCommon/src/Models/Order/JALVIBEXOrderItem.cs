/*
 * XML-serializable order line, written as an OrderItem element whose identifiers and counts are
 * attributes and whose other properties are child elements. Callers fill it through setters and
 * the three Add methods, which append to Options, Specifics and ImageList. Every string and list
 * starts non-null, so the Add methods work on a fresh instance.
 */
using Bradetec.Libraries.Common.Models.Promo;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Models.Order
{
	[XmlType("OrderItem")]
	public class JALVIBEXOrderItem
	{
		[XmlAttribute]
		public Guid GUID { get; set; } = Guid.Empty;
		[XmlAttribute]
		public string ID { get; set; } = string.Empty;
		[XmlAttribute]
		public int NumberOfImages { get; set; } = 0;
		[XmlAttribute]
		public int AutoCorrect { get; set; } = 0;
		[XmlAttribute]
		public int FulfillmentType { get; set; } = 0;
		[XmlAttribute]
		public int TotalKB { get; set; } = 0;
		public int ProductID { get; set; } = 0x2000000;
		public string ClientSKU { get; set; } = string.Empty;
		public string ProductKey { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
		public string ExtraDescription { get; set; } = string.Empty;
		public string Descriptor { get; set; } = string.Empty;
		public string CoverDescriptor { get; set; } = string.Empty;
		public string Options { get; set; } = string.Empty;
		public int Quantity { get; set; } = 0;
		public int FulfillQuantity { get; set; } = 0;
		public int DisplayQuantity { get; set; } = 0;
		public List<JALVIBEXSpecific> Specifics { get; set; } = new List<JALVIBEXSpecific>();
		public string Profile { get; set; } = string.Empty;
		public double UnitPrice { get; set; } = 0;
		public double UnitTotal { get; set; } = 0;
		public double DiscountPrice { get; set; } = 0;
		public double DiscountTotal { get; set; } = 0;
		public List<DiscountModel> Discounts { get; set; } = new List<DiscountModel>();
		public List<JALVIBEXOrderItemImage> ImageList { get; set; } = new List<JALVIBEXOrderItemImage>();
		public string ShippingDescription { get; set; } = string.Empty;
		public long ShippingMethod { get; set; } = 0;
		public double ShippingTotal { get; set; } = 0;
		public int Status { get; set; } = 0;

		/// <summary>
		/// Builds a comma-separated list: the first call on empty Options with "matte" gives
		/// "matte", and a second call with "gloss" gives "matte,gloss". Commas inside an option are
		/// not escaped.
		/// </summary>
		public void AddOption(string option)
		{
			if (!string.IsNullOrEmpty(Options))
				Options += ",";
			Options += option;
		}

		/// <summary>
		/// Appends a new pair even when Key already exists, so one key can appear several times.
		/// Each pair is serialized as a Field element.
		/// </summary>
		public void AddSpecific(string key, string value)
		{
			Specifics.Add(new JALVIBEXSpecific
			{
				Key = key,
				Value = value
			});
		}

		public void AddImage(JALVIBEXOrderItemImage image)
		{
			ImageList.Add(image);
		}
	}
}
