/*
 * Plain username and password pair, both defaulting to empty strings.
 */
namespace Bradetec.Libraries.Common.Models.Order
{
	public class JALVIBEXOrderUserCredentials
	{
		public string Username { get; set; } = string.Empty;
		public string Password { get; set; } = string.Empty;
	}
}
