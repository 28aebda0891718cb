namespace Mobile.Services.Tenant
{
    /// <summary>
    /// Registered with the container for the pages that resolve it; it has no calls of its own.
    /// </summary>
    public interface ITenantService
    {
    }
}
