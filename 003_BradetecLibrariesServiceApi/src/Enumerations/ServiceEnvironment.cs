/*
 * Deployment target. ServiceApi passes its integer value to ExternalStringManager, so member order
 * matters.
 */
namespace Bradetec.Libraries.ServiceApi.Enumerations
{
    public enum ServiceEnvironment
    {
        Development,
        Staging,
        Production
    }
}
