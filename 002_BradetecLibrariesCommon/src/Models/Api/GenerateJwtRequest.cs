/*
 * Request body that names a ClientID string and a tenant.
 */
namespace Bradetec.Libraries.Common.Models.Api
{
    public class GenerateJwtRequest
    {
        public string ClientID { get; set; }
        public string Tenant { get; set; }
    }
}
