/*
 * Shows help content in a web view with a loading overlay, blocks browsing when offline, and fills
 * in the feedback form from the user's account. The constructor points the web view at the help
 * URL and attaches Navigated and Navigating handlers. The back button first steps back through web
 * history, then closes expanded sections through page script, and only then leaves the page. Every
 * value put into a script goes through EscapeJs, because it is placed inside a single-quoted
 * JavaScript literal.
 */
using System;
using System.Threading.Tasks;
using Bradetec.Libraries.TemplateRender;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Services.Account;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoHelpPage : BasePage
    {
        private readonly IAccountService _accountService =
            App.Container.GetInstance<IAccountService>();

        private bool goBack = false;

        public PhotoHelpPage()
        {
            InitializeComponent();
            // The overlay is visible from construction and stays until SetActivityIndicator(false)
            // runs.
            SetActivityIndicator(true);

            if (App.TenantContext.GetProductTypes().Count > 0)
                ViewModel.SetupCartIcon(this, CartToolbarItem);

            HelpContentWeb.Source = Settings.GetPhotoHelpUrl(Settings.UrlHelpContentHelp);

            // Network access is read once here, and both handlers below use this snapshot, so a
            // connection that changes later is not noticed while the page is open.
            var current = Connectivity.NetworkAccess;

            {
                HelpContentWeb.Navigated += (o, s) =>
                {
                    var noNetworkMessage = AppResources.NoNetworkMessage;
                    if (current != NetworkAccess.Internet)
                        HelpContentWeb.EvaluateJavaScriptAsync($"alert('{EscapeJs(noNetworkMessage)}')");
                    if (s.Url.Contains("/Home/Feedback"))
                        try
                        {
                            // Waits synchronously for the account info; nothing is filled if it is
                            // null.
                            var accountInfo = _accountService.GetAccountInfo().Result;

                            if (accountInfo != null)
                            {
                                var dataToFill = "";
                                // Uses "=" because this is the first fragment; the name is set
                                // only when both parts are non-null.
                                if (accountInfo.FirstName != null && accountInfo.LastName != null)
                                    dataToFill =
                                        $"document.getElementById('Name').value = '{EscapeJs(accountInfo.FirstName)} {EscapeJs(accountInfo.LastName)}';";

                                if (accountInfo.EmailAddress != null)
                                    dataToFill += $"document.getElementById('Email').value = '{EscapeJs(accountInfo.EmailAddress)}';";

                                if (accountInfo.PhoneNumber != null)
                                    dataToFill +=
                                        $"document.getElementById('PhoneNumber').value = '{EscapeJs(accountInfo.PhoneNumber)}';";
                                // Device details are joined with no separators and are added
                                // whenever account info exists, even if no other field was set.
                                dataToFill +=
                                    $"document.getElementById('DeviceInfo').value = '{EscapeJs($"{DeviceInfo.Model}{DeviceInfo.Name}{DeviceInfo.Version}{DeviceInfo.Manufacturer}{DeviceInfo.Platform}")}';";
                                HelpContentWeb.EvaluateJavaScriptAsync(dataToFill);
                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                };
                HelpContentWeb.Navigating += (object sender, WebNavigatingEventArgs e) =>
                {
                    // While offline, every navigation request is cancelled.
                    if (current != NetworkAccess.Internet) e.Cancel = true;
                };
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // With no web history left, the page's own script decides between closing sections and
            // leaving.
            if (!HelpContentWeb.CanGoBack)
            {
                Device.BeginInvokeOnMainThread(async () => await CollapseHelpSection());
                // Returning true keeps the default back behaviour; any pop happens inside
                // CollapseHelpSection.
                return true;
            }

            HelpContentWeb.GoBack();

            return true;
        }

        private void webOnNavigating(object sender, WebNavigatingEventArgs e)
        {
            SetActivityIndicator(true);
        }

        private void webOnEndNavigating(object sender, WebNavigatedEventArgs e)
        {
            SetActivityIndicator(false);
        }

        /**
         * When the platform-specific 'back' button is pressed, this method is called.
         * It checks to see if the question section are expanded, and collapses them if so.
         * If they're not expanded, go back to the main home screen.
         */
        private async Task CollapseHelpSection()
        {
            try
            {
                var eval = await HelpContentWeb.EvaluateJavaScriptAsync("allOpened");

                // EvaluateJavaScriptAsync returns a string. A null result makes Equals throw, and
                // that leads to the catch below.
                if (eval.Equals("true"))
                    await HelpContentWeb.EvaluateJavaScriptAsync("closeAll()");
                else if (!base.OnBackButtonPressed()) await Navigation.PopAsync();
            }
            catch
            {
                // Any failure while running the script falls back to leaving the page.
                if (!base.OnBackButtonPressed()) await Navigation.PopAsync();
            }
        }

        /**
         * Shows/Hides the overlay depending on if the webview is currently loading or not.
         */
        private void SetActivityIndicator(bool isBusy)
        {
            // The page content and the overlay are always shown opposite to each other.
            PageStack.IsVisible = !isBusy;
            FrameLayerIndicator.IsVisible = isBusy;
            FrameLayerIndicator.IsRunning = isBusy;
            FrameLayer.IsVisible = isBusy;
            FrameLabel.IsVisible = isBusy;

            if (isBusy)
                BackgroundColor = Color.Gray;
            else
                BackgroundColor = Color.White;
        }

        private static string EscapeJs(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            // Backslashes are escaped first so the backslashes added by later replacements are not
            // doubled. For example, O'Brien becomes O\'Brien. Null or empty input is returned as
            // is.
            return value.Replace("\\", "\\\\")
                .Replace("'", "\\'")
                .Replace("\r", "\\r")
                .Replace("\n", "\\n");
        }
    }
}
