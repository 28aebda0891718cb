/*
 * Key/value pair serialized as a Field element, with Key as an attribute and Value as text.
 */
using System.Xml.Serialization;

namespace Bradetec.Libraries.Common.Models.Order
{
	[XmlType("Field")]
	public class JALVIBEXSpecific
	{
		[XmlAttribute]
		public string Key { get; set; } = string.Empty;
		[XmlText]
		public string Value { get; set; } = string.Empty;
	}
}
