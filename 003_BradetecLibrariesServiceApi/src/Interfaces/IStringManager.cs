/*
 * Lets callers supply per-environment base URLs and keys in place of ExternalStringManager.
 */
using Bradetec.Libraries.ServiceApi.Enumerations;

namespace Bradetec.Libraries.ServiceApi.Interfaces
{
    public interface IStringManager
    {
        string GetApiUrl(ServiceEnvironment env);
        string GetApiKey(ServiceEnvironment env);
    }
}
