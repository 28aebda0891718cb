/*
 * Reads the account and saves it, each as an awaitable call.
 */
using System.Threading.Tasks;

namespace Mobile.Services.Account
{
    public interface IAccountService
    {
        Task<Models.Account> GetAccountInfo();
        Task SaveAccountInfo(Models.Account account);
    }
}
