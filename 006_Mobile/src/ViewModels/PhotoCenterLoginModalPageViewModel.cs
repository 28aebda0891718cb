/*
 * Backs the photo-centre login modal. It holds the typed credentials and checks them against the
 * photo-centre cloud provider. On success it stores them in settings, closes the modal and raises
 * OnAuthLoginComplete. The page must assign RequestCorrectLogin, which OnLogin calls when a field
 * is blank or the token check fails. Two more commands set NavigatingToWebsite and then open the
 * register and forgot-password web pages for the tenant's region.
 */
using Mobile.Services.Auth;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Mobile.Services.Tenant;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Localization.Resx;

namespace Mobile.ViewModels
{
    /// <summary>
    /// Signs in to the retailer photo-centre account. Mirefen tenants get the Canadian titles and
    /// links; every other tenant gets the US ones.
    /// </summary>
    public class PhotoCenterLoginModalPageViewModel : BaseViewModel
    {
        private readonly ITelemetryService _telemetryService;

        public string DisplayError { get; }
        public string LoginMessage { get; }
        public string Confirm { get; }

        /// <summary>
        /// Set true at the start of a login attempt and reset only on the failure branches; a
        /// successful login leaves it true while the modal closes.
        /// </summary>
        public bool LoggingIn { get; private set; }

        public bool NavigatingToWebsite { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public ICommand LoginCommand { get; protected set; }
        public Action RequestCorrectLogin;
        public event AuthLoginComplete OnAuthLoginComplete;

        public ICommand GoToAlrezaPhotoCenterRegisterUrl { get; protected set; }
        public ICommand GoToForgotPasswordUrl { get; protected set; }

        public string PhotoCenterLoginTitle
        {
            get
            {
                switch (App.TenantContext.Code)
                {
                    case RetailerCode.Mirefen: return AppResources.AlrezaPhotoCentre;
                    default: return AppResources.AlrezaPhotoCenter;
                }
            }
        }

        public string PhotoCenterLoginBottomLabel
        {
            get
            {
                var photoCenterLabel = AppResources.PhotoCenterLoginBottomLabelUS;
                if (App.TenantContext.Code == RetailerCode.Mirefen)
                {
                    photoCenterLabel = AppResources.PhotoCenterLoginBottomLabelCAN;
                }

                return photoCenterLabel;
            }
        }

        public PhotoCenterLoginModalPageViewModel()
        {
            _telemetryService = App.Container.GetInstance<ITelemetryService>();

            NavigatingToWebsite = false;

            DisplayError = AppResources.LoginFailedTitle;
            LoginMessage = AppResources.LoginCredential;
            Confirm = AppResources.OK;

            LoginCommand = new Command(OnLogin);
            GoToAlrezaPhotoCenterRegisterUrl = new Command(GoToAlrezaPhotoCenterRegisterPage);
            GoToForgotPasswordUrl = new Command(GoToForgotPassword);
        }

        public async void OnLogin()
        {
            try
            {
                LoggingIn = true;
                if (!string.IsNullOrWhiteSpace(Email) && !string.IsNullOrWhiteSpace(Password))
                {
                    // Credentials go to the provider first. HasRepoToken then reports whether they
                    // produced a token, and that is the success test.
                    App.CloudProvider.GetProvider(Bradetec.Libraries.Common.Models.RepositorySource.AlrezaPhoto).SetCredentials(Email.Trim(), Password);
                    bool loginSuccessful = await App.CloudProvider.GetProvider(Bradetec.Libraries.Common.Models.RepositorySource.AlrezaPhoto).HasRepoToken();
                    if (loginSuccessful)
                    {
                        // The email is saved trimmed, matching what was sent to the provider; the
                        // password is saved as typed.
                        Helpers.Settings.PhotoCenterUsername = Email.Trim();
                        Helpers.Settings.PhotoCenterPassword = Password;
                        // The modal is popped before listeners are told, so handlers run after the
                        // login page has left the stack.
                        await App.MainNavgation.PopAsync();
                        // Copying the event to a local means a handler removed between the check
                        // and the call cannot cause a null invocation.
                        AuthLoginComplete loginCompleteDelegate = OnAuthLoginComplete;
                        if (loginCompleteDelegate != null)
                        {
                            loginCompleteDelegate();
                        }
                    }
                    else
                    {
                        LoggingIn = false;
                        RequestCorrectLogin();
                    }
                }
                else
                {
                    // A blank email or password skips the provider call entirely and asks for
                    // corrected input.
                    LoggingIn = false;
                    RequestCorrectLogin();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the provider, navigation or handlers are logged and not
                // rethrown, since this async void method has no caller to receive them.
                _telemetryService.TrackError(ex, new System.Collections.Generic.Dictionary<string, string> { { "PhotoCenterLoginModalPageViewModel::OnLogin", "Error" } });
            }
        }

        private async void GoToAlrezaPhotoCenterRegisterPage(object sender)
        {
            // Set before the browser opens; nothing in this class sets it back to false.
            NavigatingToWebsite = true;

            var registerUrl = AppResources.PhotoCenterRegisterUrlUS;
            if (App.TenantContext.Code == RetailerCode.Mirefen)
            {
                registerUrl = AppResources.PhotoCenterRegisterUrlCA;
            }
            // Opens the link outside the app through the platform's URI handler.
            Device.OpenUri(new Uri(registerUrl));
        }

        private async void GoToForgotPassword(object sender)
        {
            NavigatingToWebsite = true;
            switch (App.TenantContext.Code)
            {
                case RetailerCode.Mirefen:
                    Device.OpenUri(new Uri(AppResources.PhotoCenterForgotPasswordUrlCAN)); break;
                default:
                    Device.OpenUri(new Uri(AppResources.PhotoCenterForgotPasswordUrlUS)); break;
            }
        }
    }
}
