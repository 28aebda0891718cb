/*
 * Fetches the settings answer for the given client details.
 */
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Api;

namespace Mobile.Services.Config
{
    public interface IConfigService
    {
        Task<ConfigResponseModel> GetSettings(ClientDetails clientDetails);
    }
}
