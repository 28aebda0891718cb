using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Order
{
	/// <summary>
	/// An order as written to the order file (XML root TPXXML) or as JSON. Every section is
	/// created with the order, so a new order can be filled in directly.
	/// </summary>
	public class JALVIBEXOrder
	{
		public JALVIBEXOrderBirthCertificate BirthCertificate { get; set; } = new JALVIBEXOrderBirthCertificate();
		public JALVIBEXOrderInformation OrderInformation { get; set; } = new JALVIBEXOrderInformation();
		public List<JALVIBEXOrderItem> OrderItems { get; set; } = new List<JALVIBEXOrderItem>();
	}
}
