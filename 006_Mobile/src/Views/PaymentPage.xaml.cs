/*
 * Runs a payment flow in a web view and reacts to where it navigates. The constructor binds a
 * PaymentViewModel, shows a busy overlay and loads the view model's payment URL. On a completion
 * URL the view model checks the result, which is stored on the cart and sent to telemetry before
 * going on to order verification or popping back.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Helpers;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentPage
    {
        private readonly PaymentViewModel _viewModel;
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        public PaymentPage()
        {
            InitializeComponent();
            _viewModel = new PaymentViewModel();

            BindingContext = _viewModel;
            // The overlay goes up before loading, and only the login-screen branch of the
            // navigated handler takes it down.
            SetActivityIndicator(true);
            var url = _viewModel.GetPaymentInfoUrl();
            PaymentApiWebView.Source = url;

            ViewModel.SetupCartIcon(this, CartToolbarItem);
        }

        private async void PaymentApiWebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            var url = e.Url;
            if (IsBaseUrl(Settings.PaymentCompleteBaseUrl, url))
            {
                var successful = _viewModel.ProcessCompletedUrl(url,out string uId);

                // Success needs both the view model's check of the URL and a successful web
                // navigation; if either fails, OrderPaymentAuth is set false and the page pops
                // back.
                if (successful && e.Result == WebNavigationResult.Success)
                {
                    // Taking this page off the stack before pushing the verification page means
                    // going back from there skips the payment web view.
                    Navigation.RemovePage(this);
                    NavigationPage.SetHasBackButton(this, false);
                    App.CartLandingPage.CurrentCart.OrderPaymentAuth = true;
                    await TrackPaymentResultEvent("Success", uId);
                    await App.MainNavgation.PushAsync(new VerifyOrderPage());
                }
                else
                {
                    App.CartLandingPage.CurrentCart.OrderPaymentAuth = false;                    
                    await TrackPaymentResultEvent("Failure", uId);
                    await Navigation.PopAsync();
                }
            }
            else if (IsBaseUrl(Settings.PaymentVendorLoginScreenBaseUrl, url))
            {
                // if they've gotten to the login screen then stop showing the indicator so they can login
                SetActivityIndicator(false);
            }
        }

        private bool IsBaseUrl(string baseUrl, string url)
        {
            // A blank base URL matches every URL, so with PaymentCompleteBaseUrl unset any
            // navigation counts as completion.
            if (string.IsNullOrWhiteSpace(baseUrl)) return true;

            return url.StartsWith(baseUrl);
        }

        private async Task TrackPaymentResultEvent(string result,string uId)
        {
            // Telemetry errors are swallowed so the awaited call cannot stop the navigation that
            // follows it.
            try
            {
                var eventDict = new Dictionary<string, string>
                {
                    {"Payment", result},
                    {"uId", uId},
                    {"Method","PaymentApiWebView_Navigated"},
                    {"ClientId" , $"{App.InstallId}"},
                };

                await _telemetryService.TrackEvent("Payment", eventDict);
            }
            catch (Exception)
            {
                // Don't worry about it
            }
        }
       
        private void SetActivityIndicator(bool isBusy)
        {
            // True hides the page content and shows the indicator frame, label and gray
            // background; false reverses each.
            PageStack.IsVisible = !isBusy;
            FrameLayerIndicator.IsVisible = isBusy;
            FrameLayerIndicator.IsRunning = isBusy;
            FrameLayer.IsVisible = isBusy;
            FrameLabel.IsVisible = isBusy;
            BackgroundColor = isBusy ? Color.Gray : Color.White;
        }
    }
}
