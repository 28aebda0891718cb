/*
 * Serializes as an element with LastProcessed as an attribute and DatabaseStatus as its text.
 */
using System;
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Models.Order
{
	public class JALVIBEXOrderDatabaseStatus
	{
		[XmlAttribute]
		public DateTime LastProcessed { get; set; }
		[XmlText]
		public int DatabaseStatus { get; set; } = 0;
	}
}
