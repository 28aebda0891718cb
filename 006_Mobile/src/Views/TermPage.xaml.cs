using Mobile.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TermPage : BasePage
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TermPage()
        {
            InitializeComponent();

            // The overlay is shown before Source is assigned, so the page stays hidden until the
            // first Navigated event clears it.
            SetActivityIndicator(true);

            if (App.TenantContext.GetProductTypes().Count > 0)
            {
                ViewModel.SetupCartIcon(this, CartToolbarItem);
            }

            TermContentWeb.Source = Settings.GetPhotoHelpUrl(Settings.UrlHelpContentTerms);
        }

        protected override bool OnBackButtonPressed()
        {
            if (TermContentWeb.CanGoBack)
            {
                TermContentWeb.GoBack();
                // Returning true consumes the back press and keeps the page open; the base handler
                // runs only when the web view has no history left.
                return (true);
            }
            else
                return (base.OnBackButtonPressed());
        }

        /// <summary>
        /// On starting navigation to the help content
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Navigation event</param>
        private void webOnNavigating(object sender, WebNavigatingEventArgs e)
        {
            SetActivityIndicator(true);
        }
        /// <summary>
        /// On completion of download of the help content from the server.
        /// </summary>
        /// <param name="sender">Source of event</param>
        /// <param name="e">Navigation event</param>
        private void webOnEndNavigating(object sender, WebNavigatedEventArgs e)
        {
            SetActivityIndicator(false);
        }

        /// <summary>
        /// Sets display visibility based on the current network activity for web view updateds
        /// </summary>
        /// <param name="isBusy">true if busy, false otherwise</param>
        private void SetActivityIndicator(bool isBusy)
        {
            // The web view is hidden while busy, so a half-loaded page never shows behind the
            // overlay.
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
    }
}
