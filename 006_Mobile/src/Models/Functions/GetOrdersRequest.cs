/*
 * Plain data holder pairing a tenant string with a client Guid.
 */
using System;

namespace Mobile.Models.Functions
{
	public class GetOrdersRequest
	{
		public string Tenant { get; set; }
		public Guid ClientId { get; set; }
	}
}
