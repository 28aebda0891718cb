/*
 * Gives pages shared cart and home toolbar actions. Both commands can execute only while
 * AreButtonsEnabled is true, and each handler clears that flag before it navigates. The cart path
 * ignores repeat taps, shows a loading overlay and logs a telemetry event. It then pops back to a
 * cart page already on the navigation stack, or pushes the shared cart page. ParentPage_Appearing
 * is an Appearing handler that refreshes a page's first toolbar item after a short delay.
 */
using Mobile.Services;
using Mobile.Views;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Mobile.Helpers;

namespace Mobile.ViewModels
{
    public class CommonViewModel : BaseViewModel
    {
        private readonly ILoadingPageService _loadingPageService;

        public string ToolbarIcon { get; set; }

        public bool CartBtnEnabled { get; set; }

        /// <summary>
        /// Starts true, so a bound busy indicator shows from construction until something clears
        /// it.
        /// </summary>
        private bool _isBusy = true;
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        public CommonViewModel()
        {
            ToolbarIcon = "icon_cart.xml";
            CartBtnEnabled = true;

            // Each instance gives the loading service a fresh indicator page before any Show or
            // Hide call below.
            _loadingPageService = DependencyService.Get<ILoadingPageService>();
            _loadingPageService.InitLoadingPage(new LoadingIndicatorPage());

            GoToCartCommand = new Command(async () => await GoToCartPage(), () => AreButtonsEnabled);
            GoToHomeCommand = new Command(async () => await GoToHome(), () => AreButtonsEnabled);
        }

        public ICommand GoToCartCommand { get; protected set; }
        public ICommand GoToHomeCommand { get; protected set; }

        public async Task GoToHome()
        {
            if (AreButtonsEnabled)
                AreButtonsEnabled = false;

            ContentPageHelper.SetBackButtonVisibility(true);

            await App.MainNavgation.PopToRootAsync();

            // Buttons come back only after the pop to the root page has finished.
            AreButtonsEnabled = true;
        }

        public async Task GoToCartPage()
        {
            // A detected repeat tap ends here, before the overlay or the button flag is touched.
            if(await MultiTapHandler.IsMultiButtonTap())
            {
                return;
            }

            if (!CartBtnEnabled)
                return;

            if (AreButtonsEnabled)
                AreButtonsEnabled = false;

            _loadingPageService.ShowLoadingPage();

            // PreviousPage is the type at the top of the stack, so the stack must be non-empty.
            var telemetryProps = new Dictionary<string, string>
            {
                { "Method", $"{nameof(CommonViewModel)}::{nameof(GoToCartPage)}" },
                { "ClientId", $"{App.InstallId}" },
                { "PreviousPage", App.MainNavgation.NavigationStack[App.MainNavgation.NavigationStack.Count - 1].GetType().ToString() },
                { "CartCount", $"{App.CartLandingPage.CurrentCart.TotalItemsInCart}" }
            };
            TelemtryService.TrackEvent("Cart", telemetryProps);

            // The scan starts at the bottom of the stack, so the lowest cart page wins, and
            // reusing it avoids pushing a second copy.
            for (int i = 0; i < App.MainNavgation.NavigationStack.Count; i++)
            {
                Page page = App.MainNavgation.NavigationStack[i];
                if (page is CartLandingPage)
                {
                    _loadingPageService.ShowLoadingPage();
                    await App.PopToPage(page.GetType());
                    _loadingPageService.HideLoadingPage();
                    return;
                }
            }

            Settings.UserHasBeenToCart = true;
            // The push is queued on the main thread and not awaited; the fixed 500 ms delay gives
            // it time to start before the overlay is hidden.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await App.MainNavgation.PushAsync(App.CartLandingPage);
            });
            await Task.Delay(500);
            Device.BeginInvokeOnMainThread(_loadingPageService.HideLoadingPage);
        }

        public async void ParentPage_Appearing(object sender, System.EventArgs e)
        {
            await Task.Delay(250);
            if (!(sender is ContentPage))
                return;
            ContentPage parent = sender as ContentPage;
            if (parent.ToolbarItems == null || !(parent.ToolbarItems.Count > 0))
                return;
            ContentPageHelper.UpdateToolBar(parent, parent.ToolbarItems[0]);
        }
    }
}
