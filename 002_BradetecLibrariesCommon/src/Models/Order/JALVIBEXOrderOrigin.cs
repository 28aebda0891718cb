namespace Bradetec.Libraries.Common.Models.Order
{
	/// <summary>
	/// The kind of client that placed the order.
	/// </summary>
	public class JALVIBEXOrderOrigin
	{
		public enum OriginType
		{
			Unknown = 0,
			Mobile = 1
		}

		public OriginType Type { get; set; } = OriginType.Unknown;
		public string Description { get; set; } = string.Empty;
	}
}
