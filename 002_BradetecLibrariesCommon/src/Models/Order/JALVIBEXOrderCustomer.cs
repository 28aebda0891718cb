namespace Bradetec.Libraries.Common.Models.Order
{
	/// <summary>
	/// A bill-to or ship-to party with its address; for a store pick-up the ship-to is the store.
	/// </summary>
	public class JALVIBEXOrderCustomer
	{
		public string ID { get; set; } = string.Empty;
		public string FirstName { get; set; } = string.Empty;
		public string LastName { get; set; } = string.Empty;
		public string Email { get; set; } = string.Empty;
		public string HomePhone { get; set; } = string.Empty;
		public string Street { get; set; } = string.Empty;
		public string Street2 { get; set; } = string.Empty;
		public string City { get; set; } = string.Empty;
		public string Province { get; set; } = string.Empty;
		public string PostalCode { get; set; } = string.Empty;
		public string Country { get; set; } = string.Empty;
	}
}
