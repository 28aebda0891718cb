using System;

namespace Bradetec.Libraries.Common.Models.Order
{
	/// <summary>
	/// When, in which time zone and by which application the order was created.
	/// </summary>
	public class JALVIBEXOrderBirthCertificate
	{
		public DateTime CreationDateTime { get; set; }
		public string TimeZone { get; set; } = string.Empty;
		public int LifeSpan { get; set; } = 0;
		public JALVIBEXOrderSourceID SourceID { get; set; } = new JALVIBEXOrderSourceID();
	}
}
