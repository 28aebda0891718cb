/*
 * XML-serializable description of one image within an order line, written as an Image element.
 * Every scalar property is an XML attribute; only TextObjects and Specifics become child elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Models.Order
{
	[XmlType("Image")]
	public class JALVIBEXOrderItemImage
	{
		[XmlAttribute]
		public Guid GUID { get; set; } = Guid.Empty;
		[Obsolete]
		[XmlAttribute]
		public int Type { get; set; } = 1;
		[XmlAttribute]
		public string Path { get; set; } = string.Empty;
		[XmlAttribute]
		public int Rotation { get; set; } = 0;
		/// <summary>
		/// Stored and serialized as a comma-separated four-number string; nothing here parses it.
		/// </summary>
		[XmlAttribute]
		public string CropRectangle { get; set; } = "0,0,0,0";
		[XmlAttribute]
		public DateTime LastProcessed { get; set; }
		[XmlAttribute]
		public int SizeToFit { get; set; } = 0;
		[XmlAttribute]
		public int RelativeQuantity { get; set; } = 0;
		[Obsolete]
		[XmlAttribute]
		public int IsIndexPrint { get; set; } = 0;
		[Obsolete]
		[XmlAttribute]
		public int IsSlatePrint { get; set; } = 0;
		[Obsolete]
		[XmlAttribute]
		public int BelongsInIndexPrint { get; set; } = 0;
		[XmlAttribute]
		public string ColorSpace { get; set; } = string.Empty;
		[XmlAttribute]
		public string OriginalTemplate { get; set; } = string.Empty;
		[Obsolete]
		[XmlAttribute]
		public double IndividualPrice { get; set; } = 0;
		[XmlAttribute]
		public double AddBorder { get; set; } = 0;
		[XmlAttribute]
		public string Description { get; set; } = string.Empty;
		[XmlAttribute]
		public string OriginalFilename { get; set; } = string.Empty;
		[XmlAttribute]
		public string DisplayFilename { get; set; } = string.Empty;
		[XmlAttribute]
		public string OriginalPathname { get; set; } = string.Empty;
		[XmlAttribute]
		public System.DateTime OriginalImageDate { get; set; }
		[XmlAttribute]
		public bool ResolutionWarning { get; set; } = false;
		[XmlAttribute]
		public bool CropWarning { get; set; } = false;
		[XmlAttribute]
		public int Status { get; set; } = 0;
		[XmlAttribute]
		public int NodeID { get; set; } = 0;
		[XmlAttribute]
		public int ColorEffect { get; set; } = 0;
		[XmlElement("TextObject", typeof(string))]
		public List<string> TextObjects { get; set; } = new List<string>();
		/// <summary>
		/// With no XmlElement, the list is wrapped in a Specifics element holding one Field element
		/// per entry.
		/// </summary>
		public List<JALVIBEXSpecific> Specifics { get; set; } = new List<JALVIBEXSpecific>();
	};
}
