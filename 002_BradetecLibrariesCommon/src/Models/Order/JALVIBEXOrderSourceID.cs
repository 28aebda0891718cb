namespace Bradetec.Libraries.Common.Models.Order
{
	/// <summary>
	/// The application, site and culture an order came from.
	/// </summary>
	public class JALVIBEXOrderSourceID
	{
		public string Application { get; set; } = string.Empty;
		public string AppVersion { get; set; } = string.Empty;
		public JALVIBEXOrderSiteID SiteID { get; set; } = new JALVIBEXOrderSiteID();
		public JALVIBEXOrderOrigin Origin { get; set; } = new JALVIBEXOrderOrigin();
		public string Culture { get; set; } = string.Empty;
	}
}
