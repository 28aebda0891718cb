using Xamarin.Forms;

namespace Mobile.Helpers
{
    /// <summary>
    /// Base of the app's content pages. The back arrow of the navigation bar reaches the page
    /// through OnNavigationBackButtonPressed, which by default acts as the hardware back button.
    /// </summary>
    public class BasePage : ContentPage
    {
        /// <summary>
        /// Returns true when the page handled the press itself and must stay.
        /// </summary>
        public virtual bool OnNavigationBackButtonPressed()
        {
            return OnBackButtonPressed();
        }
    }
}
