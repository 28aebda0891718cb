/*
 * Contract for resolving an endpoint's URL and key per environment and tenant, then posting JSON
 * to it, optionally with a bearer token.
 */
using System.Threading.Tasks;
using Bradetec.Libraries.ServiceApi.Enumerations;

namespace Bradetec.Libraries.ServiceApi.Interfaces
{
    public interface IServiceApi
    {
        void SetCustomStringManager(IStringManager stringManager);

        ApiDetails GetApiDetails(ApiService endpoint, ServiceEnvironment env, string tenant);

        Task<string> PostJson(ApiDetails apiDetails, object content);

        Task<string> PostJson(ApiDetails apiDetails, object content, string token);
    }
}
