/*
 * An empty implementation of ITenantService that adds no members of its own.
 */
namespace Mobile.Services.Tenant
{
    public class TenantService : ITenantService
    {
    }
}
