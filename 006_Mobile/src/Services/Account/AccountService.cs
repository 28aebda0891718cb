/*
 * Keeps account details in a static in-memory copy, backed by JSON in Xamarin.Essentials
 * SecureStorage. A read returns the cached copy and loads from storage only while the cache is
 * null. A save updates the cache first, then writes to storage and swallows any storage failure.
 */
using System;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Helpers;
using Mobile.Models;

namespace Mobile.Services.Account
{
    public class AccountService : IAccountService
    {
        private static string AccountInformationKey  = "account_information";
        /// <summary>
        /// Static, so every instance shares one cached account.
        /// </summary>
        public static Models.Account _accountInfo { get; set; }

        public async Task<Models.Account> GetAccountInfo()
        {
            if (_accountInfo == null)
            {
                // An empty or failed load returns null and leaves the cache null, so the next call
                // tries storage again.
                _accountInfo = await GetStoredAccountInformation();
            }
            return _accountInfo;
        }

        public async Task SaveAccountInfo(Models.Account account)
        {
            // The cache is set before the write, so later reads return this account even if the
            // write below fails.
            _accountInfo = account;
            try
            {
                await StoreAccountInformation(account);
            }
            catch { }
        }

        private async Task<Models.Account> GetStoredAccountInformation()
        {
            try
            {
                string sJSON = await Xamarin.Essentials.SecureStorage.GetAsync(AccountInformationKey);
                if (!string.IsNullOrWhiteSpace(sJSON))
                {
                    return await SerializationHelper.LoadJson<Models.Account>(sJSON);
                }
            }
            catch
            {
            }
            return null;
        }

        private async Task StoreAccountInformation(Models.Account accountInfo)
        {
            string sJSON = await SerializationHelper.SaveJson<Models.Account>(accountInfo);
            await Xamarin.Essentials.SecureStorage.SetAsync(AccountInformationKey, sJSON);
        }
    }
}
