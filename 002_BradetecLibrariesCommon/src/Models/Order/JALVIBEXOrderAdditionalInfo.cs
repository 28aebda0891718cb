/*
 * Plain data holder for three free-text fields and a numeric preferred language, defaulting to
 * empty and zero.
 */
namespace Bradetec.Libraries.Common.Models.Order
{
	public class JALVIBEXOrderAdditionalInfo
	{
		public string Field1 { get; set; } = string.Empty;
		public string Field2 { get; set; } = string.Empty;
		public string Field3 { get; set; } = string.Empty;
		public int PreferredLanguage { get; set; } = 0;
	}
}
