using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// The busy overlay that ILoadingPageService shows over the current page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingIndicatorPage : PopupPage
    {
        public LoadingIndicatorPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The overlay cannot be dismissed with the back button.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
