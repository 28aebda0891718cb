/*
 * Obtains a token string for the given client details.
 */
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;

namespace Mobile.Services.Config
{
    public interface IJwtService
    {
        Task<string> GetToken(ClientDetails clientDetails);
    }
}
