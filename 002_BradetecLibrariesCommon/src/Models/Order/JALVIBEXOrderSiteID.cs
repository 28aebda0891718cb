namespace Bradetec.Libraries.Common.Models.Order
{
	/// <summary>
	/// Site, region and machine of the order source; the machine is the client id.
	/// </summary>
	public class JALVIBEXOrderSiteID
	{
		public string Site { get; set; } = string.Empty;
		public int Region { get; set; } = 0;
		public string Machine { get; set; } = string.Empty;
	}
}
