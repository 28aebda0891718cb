/*
 * Backs the settings page with a fixed list of six labelled account fields, filled from the
 * account service, plus a command that opens the sign-out page. The list is built once in the
 * constructor.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Localization;
using Bradetec.Libraries.TemplateRender;
using MvvmHelpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services.Account;
using SimpleInjector;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class SettingsPageViewModel : SettingsBaseViewModel
    {
        #region Private Members

        /// <summary>
        /// Created directly by the constructor rather than taken from the container.
        /// </summary>
        private readonly AccountService _accountService;
        private Account _accountInfo;
        #endregion

        #region Public Properties

        public ObservableRangeCollection<AccountField> AccountFields { get; set; }

        #endregion

        #region Constructor
        public SettingsPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
            _accountService = new AccountService();
            // SetupInfo contains no await and waits on Result, so AccountFields is filled before
            // the command below is assigned.
            SetupInfo();

            AccountSignOutCommand = new Command(async () => await GoToAccountSignOut());
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Rows are added in a fixed order: first name, last name, email, phone, membership number,
        /// then shipping summary. If no account is returned, every row is still added with an empty
        /// string.
        /// </summary>
        public async void SetupInfo()
        {
            var firstName = string.Empty;
            var lastName = string.Empty;
            var emailAddress = string.Empty;
            var membershipNumber = string.Empty;
            var phoneNumber = string.Empty;
            string shippingInfo = string.Empty;

            _accountInfo = _accountService.GetAccountInfo().Result;

            if(_accountInfo != null)
            {
                firstName = _accountInfo.FirstName;
                lastName = _accountInfo.LastName;
                emailAddress = _accountInfo.EmailAddress;
                membershipNumber = _accountInfo.MembershipNumber;
                phoneNumber = _accountInfo.PhoneNumber;
                // Shipping is shown as the account's own summary text rather than as separate
                // address fields.
                shippingInfo = _accountInfo.AccountInfoSummary(true);
            }

            AccountFields = new ObservableRangeCollection<AccountField>();
            AccountFields.Add(new AccountField()
            {
                Title = AppResources.SettingsFirstName,
                FieldData = firstName
            });
            AccountFields.Add(new AccountField()
            {
                Title = AppResources.SettingsLastName,
                FieldData = lastName
            });
            AccountFields.Add(new AccountField()
            {
                Title = AppResources.SettingsEmail,
                FieldData = emailAddress
            });
            AccountFields.Add(new AccountField()
            {
                Title = AppResources.SettingsPhone,
                FieldData = phoneNumber
            });
            AccountFields.Add(new AccountField()
            {
                Title = AppResources.SettingsMemNum,
                FieldData = membershipNumber
            });
            AccountFields.Add(new AccountField()
            {
                Title = AppResources.SettingsShipping,
                FieldData = shippingInfo
            });
        }
        #endregion

        #region Bound Commands

        public ICommand AccountSignOutCommand { get; protected set; }

        /// <summary>
        /// Only navigates; the sign-out itself is left to the pushed page.
        /// </summary>
        public async Task GoToAccountSignOut()
        {
            await Navigation.PushAsync(new Mobile.Views.AccountSignOutPage());
        }
        #endregion
    }
}
