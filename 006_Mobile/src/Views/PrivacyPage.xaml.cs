/*
 * Shows a help page in a web view behind a busy overlay that covers each load. The overlay is on
 * from construction until the first navigation ends. The hardware back button steps through the
 * web view's history before it leaves the page.
 */
using Mobile.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// The privacy notice from the help site (Settings.UrlHelpContentPrivacy).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyPage : BasePage
    {
        public PrivacyPage()
        {
            InitializeComponent();
            SetActivityIndicator(true);

            // The cart icon is set up only when the tenant offers at least one product type.
            if (App.TenantContext.GetProductTypes().Count > 0)
            {
                ViewModel.SetupCartIcon(this, CartToolbarItem);
            }

            PrivacyContentWeb.Source = Settings.GetPhotoHelpUrl(Settings.UrlHelpContentPrivacy);
        }

        protected override bool OnBackButtonPressed()
        {
            if (PrivacyContentWeb.CanGoBack)
            {
                PrivacyContentWeb.GoBack();
                return true;
            }
            return base.OnBackButtonPressed();
        }

        private void webOnNavigating(object sender, WebNavigatingEventArgs e)
        {
            SetActivityIndicator(true);
        }

        private void webOnEndNavigating(object sender, WebNavigatedEventArgs e)
        {
            SetActivityIndicator(false);
        }

        private void SetActivityIndicator(bool isBusy)
        {
            // The page content and the overlay parts are always switched opposite each other, with
            // a gray background while loading.
            PageStack.IsVisible = !isBusy;
            FrameLayerIndicator.IsVisible = isBusy;
            FrameLayerIndicator.IsRunning = isBusy;
            FrameLayer.IsVisible = isBusy;
            FrameLabel.IsVisible = isBusy;
            BackgroundColor = isBusy ? Color.Gray : Color.White;
        }
    }
}
