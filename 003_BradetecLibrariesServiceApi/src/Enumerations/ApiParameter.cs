/*
 * Known keys of ApiDetails.Parameters; any other key counts as extra.
 */
namespace Bradetec.Libraries.ServiceApi.Enumerations
{
    public enum ApiParameter
    {
        Tenant,
        FunctionKey
    }
}
