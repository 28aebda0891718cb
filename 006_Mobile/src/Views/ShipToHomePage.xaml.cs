/*
 * Collects and checks a shipping address, then either saves it for the account or verifies it for
 * an order. Continue validates the entries and stores them through the view model. During checkout
 * it then posts them to the address verification service. The reply decides between an alert, a
 * popup offering the suggested address, or setting the cart's tax rates and moving on to order
 * review. SetActivityIndicator covers the page while the service call runs and is cleared on every
 * outcome.
 */
using System;
using System.Threading.Tasks;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Mobile.Behaviors;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Models.Functions;
using Mobile.Services.Cart;
using Mobile.Services.Tenant;
using Mobile.ViewModels;
using Mobile.Views.SubViews;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// The shipping address. From the settings (editAccountOnly) Continue saves the address and
    /// goes back; during checkout it verifies the address, shows the suggested address beside the
    /// entered one when the service has suggestions, and goes on to the order review.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShipToHomePage : BasePage
    {
        private readonly ShipToHomePageViewModel _viewModel;
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly IServiceApi _serviceApi = App.Container.GetInstance<IServiceApi>();

        /// <summary>
        /// The popup that holds the address choice while it is shown.
        /// </summary>
        public AddressVerificationModal _modal;

        public AddressVerificationView AddressVerificationPopupView { get; set; }

        public ShipToHomePage(bool editAccountOnly)
        {
            InitializeComponent();
            _viewModel = new ShipToHomePageViewModel(Navigation, editAccountOnly);
            BindingContext = _viewModel;
            Helpers.ViewModel.SetupCartIcon(this, CartToolbarItem);

            // Canadian postal codes get capital letters and the postal code validator; every other
            // country gets a numeric keyboard and the ZIP code validator.
            if (App.CountryCode == CountryCode.CA)
            {
                StateLabel.Text = AppResources.Province;
                ZipLabel.Text = AppResources.SettingsPostal;
                ZipCode.Placeholder = AppResources.SettingsPostal;
                ZipCode.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                ZipCode.Behaviors.Add(new PostalCodeValidatorBehavior());
            }
            else
            {
                ZipCode.Keyboard = Keyboard.Numeric;
                ZipCode.Behaviors.Add(new ZipCodeValidatorBehavior());
            }
        }

        /// <summary>
        /// Hides the form and shows the gray overlay with its spinner while busy, and reverses that
        /// when done.
        /// </summary>
        public void SetActivityIndicator(bool isBusy)
        {
            PageStack.IsVisible = !isBusy;
            FrameLayer.IsVisible = isBusy;
            FrameLayerIndicator.IsRunning = isBusy;
            BackgroundColor = isBusy ? Color.Gray : Color.White;
        }

        private async void ContinueButton_Clicked(object sender, EventArgs e)
        {
            if (await MultiTapHandler.IsMultiButtonTap()) return;

            // Every check label is hidden first; CheckEachEntryValue shows the ones that fail.
            foreach (var label in new[] { FirstNameCheck, LastNameCheck, StreetCheck, CityCheck, ZipCodeCheck })
                label.IsVisible = false;
            // A non-null result means some entry failed its check, so nothing is stored.
            if (Helpers.ViewModel.CheckEachEntryValue(MasterStack, true) != null)
            {
                await DisplayAlert(AppResources.CompleteShippingOptionsTitle, AppResources.CompleteAddressMessage, AppResources.OK);
                return;
            }

            // The account is saved before verification, so it keeps the entries even if the
            // service later refuses them or cannot be reached.
            _viewModel.StoreFieldValues();
            if (_viewModel.EditAccountOnly)
            {
                await Navigation.PopAsync();
                return;
            }

            SetActivityIndicator(true);
            var entered = _viewModel.EnteredAddress;
            var response = await VerifyAddress(new VerifyAddressRequest
            {
                AddressLine1 = entered.AddressLine1,
                AddressLine2 = entered.AddressLine2,
                City = entered.City,
                StateProvince = entered.StateProvince,
                PostalCode = entered.PostalCode,
                CountryRegion = App.CountryRegion
            });

            // Null covers a failed call, an exception, or a reply that deserializes to null, and
            // each is shown as the service being unavailable.
            if (response == null)
            {
                SetActivityIndicator(false);
                await DisplayAlert(AppResources.ServiceNotAvailable, AppResources.NoServiceMessagebody, AppResources.OK);
                return;
            }

            // A refused address stays on the page to be corrected.
            if (!response.Valid)
            {
                SetActivityIndicator(false);
                await DisplayAlert(AppResources.AddressVerification, AppResources.AccurateAddress, AppResources.OK);
                return;
            }

            // With suggestions the flow stops here and the popup takes over; the cart's tax rates
            // are not set on this path.
            if (response.SuggestedAdds != null && response.SuggestedAdds.Count > 0)
            {
                SetActivityIndicator(false);
                AddressVerificationPopupView = new AddressVerificationView(this, response, ref entered);
                _modal = new AddressVerificationModal { Content = AddressVerificationPopupView };
                // Cancel only hides the popup and drops its content, which leaves the page as it
                // was with the entries already saved.
                AddressVerificationPopupView.Cancel.Clicked += (s, args) => _modal.Dispose();
                _modal.IsVisible = true;
                return;
            }

            // No suggestion: the address stands as entered.
            _cartService.CurrentCart.TaxRate = (decimal)response.TaxPercent;
            // The service's percentages are converted to decimal for the cart. OrderPaymentAuth is
            // reset before the cart is saved and the review page is opened.
            _cartService.CurrentCart.ShippingTaxRate = (decimal)response.ShippingTaxPercent;
            _cartService.CurrentCart.OrderPaymentAuth = false;
            await _cartService.Save();
            await Navigation.PushAsync(new VerifyOrderPage());
            // The overlay is cleared only after the review page has been pushed, so the form is
            // uncovered when the user comes back to it.
            SetActivityIndicator(false);
        }

        /// <summary>
        /// Any exception from the post or the parsing is swallowed and turned into null, which the
        /// caller reports as the service being unavailable.
        /// </summary>
        private async Task<VerifyAddressResponse> VerifyAddress(VerifyAddressRequest addressRequest)
        {
            try
            {
                string result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.AddressVerification), addressRequest);
                return JsonConvert.DeserializeObject<VerifyAddressResponse>(result);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The popup of the address choice; Dispose hides it and lets go of its content.
        /// </summary>
        public class AddressVerificationModal : Forms9Patch.ModalPopup, IDisposable
        {
            public void Dispose()
            {
                IsVisible = false;
                Content = null;
            }
        }
    }
}
