/*
 * Shows the address-verification choice inside the ship-to-home flow and commits the address the
 * user picks. The constructor turns the verification response into a two-row list, with the
 * entered address first and a suggestion second. It preselects the suggestion and sets the cart's
 * continue flags to match. Tapping a row moves the selection, updates _shippingAddress and flips
 * those flags. The select button reads the flags and re-verifies the chosen address to refresh tax
 * rates. It then writes that address to the cart's ship-to and the account, closes the calling
 * page's modal and opens order verification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry.Interfaces;

using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Models.Functions;
using Mobile.Services.Cart;
using Mobile.Services.Account;
using Mobile.ViewModels;

using Newtonsoft.Json;

using SimpleInjector;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views.SubViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressVerificationView : ContentView
    {
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly IAccountService _accountService = App.Container.GetInstance<IAccountService>();
        private readonly IServiceApi _serviceApi = App.Container.GetInstance<IServiceApi>();

        private ShipToHomePageViewModel _viewModel;
        private ShippingAddress _shippingAddress;

        /// <summary>
        /// Index in _addresses of the row last tapped; only the tap handler sets it.
        /// </summary>
        private int sourceTapped = 0;

        private ShipToHomePage _callingPage = null;
        private VerifyAddressResponse _addressResponse = null;
        /// <summary>
        /// Bound to AddressValidationListView; after construction it holds either nothing or two
        /// rows.
        /// </summary>
        private IList<MobileShippingAddress> _addresses = new List<MobileShippingAddress>();

        /// <summary>
        /// Exposes the XAML-named cancel button to other classes, because the generated field is
        /// not public.
        /// </summary>
        public Button Cancel { get { return CancelButton; } }

        public AddressVerificationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Needs a non-null callingPage and addressResponse and a current cart on
        /// App.CartLandingPage. It shares the calling page's BindingContext.
        /// </summary>
        public AddressVerificationView(ShipToHomePage callingPage, VerifyAddressResponse addressResponse, ref ShippingAddress shippingAddress)
        {
            BindingContext = callingPage.BindingContext;
            _callingPage = callingPage;
            _addressResponse = addressResponse;

            InitializeComponent();

            if (addressResponse.SuggestedAdds != null)
            {
                // The entered address is appended, so it ends up last before the list is rebuilt
                // below.
                addressResponse.SuggestedAdds.Add(shippingAddress);

                foreach (var address in addressResponse.SuggestedAdds)
                {
                    // Suggestions without a second line take the cart's current Street2, so that
                    // line carries over into the choice.
                    if (address.AddressLine2 == null)
                    {
                        address.AddressLine2 = App.CartLandingPage.CurrentCart.ShipTo.Street2;
                    }

                    MobileShippingAddress mobileAddress = new MobileShippingAddress(address);
                    _addresses.Add(mobileAddress);
                }

                _shippingAddress = _addresses.FirstOrDefault();

                var theEnteredAddress = _addresses.LastOrDefault();
                theEnteredAddress.SelectButtonText = AppResources.UseAddressEntered;
            }

            var firstMobileAddress = _addresses.FirstOrDefault();
            var lastMobileAddress = _addresses.LastOrDefault();
            
            // Example: suggestions S1 and S2 plus the entered address E give [S1, S2, E], which is
            // rebuilt as [E, S1]. E becomes the first row, S1 the second, and S2 is no longer
            // shown.
            if (firstMobileAddress != null)
            {
                _addresses.Clear();

                _addresses.Add(lastMobileAddress);
                _addresses.Add(firstMobileAddress);
            }

            if (_addresses.Count > 0)
            {
                // The second row is labelled and preselected as the suggestion, and the first row
                // as the entered address. The tap handler compares against these labels.
                _addresses.LastOrDefault().AddressType = AppResources.SuggestedAddress;
                _addresses.FirstOrDefault().AddressType = AppResources.EnteredAddress;

                _addresses.LastOrDefault().Selected = true;
                _addresses.FirstOrDefault().Selected = false;
            }

            AddressValidationListView.ItemsSource = _addresses;

            // These flags match the preselected suggestion row. SelectAddressButton_Clicked reads
            // them to decide which row to commit.
            App.CartLandingPage.CurrentCart.ContinueWithSuggestedAddress = true;
            App.CartLandingPage.CurrentCart.ContinueWithEnteredAddress = false;
        }

        private async void SelectAddressButton_Clicked(object sender, EventArgs e)
        {
            _callingPage.SetActivityIndicator(true);

            if (!(sender is Button btn))
                return;
            
            // With the suggestion flag set, the last row (the suggestion) is committed whatever
            // was tapped. Otherwise _shippingAddress still holds the row set by the tap handler.
            if (App.CartLandingPage.CurrentCart.ContinueWithSuggestedAddress)
            {
                var theTelemetryService = App.Container.GetInstance<ITelemetryService>();
                theTelemetryService.TrackEvent("AddressVerification", new Dictionary<string, string>
                                                {
                                                    { "Method", "AddressVerificationPage::SelectedAddressButton_Clicked" },
                                                    { "SuggestionUsed", "false" }
                                                });

                _shippingAddress = _addresses.Last();
            }

            VerifyAddressRequest request = new VerifyAddressRequest()
            {
                AddressLine1 = _shippingAddress.AddressLine1,
                AddressLine2 = _shippingAddress.AddressLine2,
                City = _shippingAddress.City,
                StateProvince = _shippingAddress.StateProvince,
                PostalCode = _shippingAddress.PostalCode,
                CountryRegion = App.CountryRegion
            };

            // The chosen address is verified again only to get tax rates. A null result leaves the
            // cart's existing rates in place.
            VerifyAddressResponse verifyAddressResponse = await VerifyAddress(request);

            _cartService.CurrentCart.ShipTo.Street = _shippingAddress.AddressLine1;
            _cartService.CurrentCart.ShipTo.Street2 = _shippingAddress.AddressLine2;
            _cartService.CurrentCart.ShipTo.City = _shippingAddress.City;
            _cartService.CurrentCart.ShipTo.Province = _shippingAddress.StateProvince;
            _cartService.CurrentCart.ShipTo.PostalCode = _shippingAddress.PostalCode;
            
            if (verifyAddressResponse != null)
            {
                _cartService.CurrentCart.TaxRate = (Decimal)verifyAddressResponse.TaxPercent;
                _cartService.CurrentCart.ShippingTaxRate = (Decimal)verifyAddressResponse.ShippingTaxPercent;
            }
            
            // Payment authorization is cleared once the ship-to address and tax rates have
            // changed.
            _cartService.CurrentCart.OrderPaymentAuth = false;

            // Need to assign it to the account.
            Models.Account accountInfo = _accountService.GetAccountInfo().Result;

            // The account is loaded with a blocking .Result wait, and its address fields then take
            // the committed address.
            accountInfo.Street = _shippingAddress.AddressLine1;
            accountInfo.Street2 = _shippingAddress.AddressLine2;
            accountInfo.City = _shippingAddress.City;
            accountInfo.State = _shippingAddress.StateProvince;
            accountInfo.ZipCode = _shippingAddress.PostalCode;

            _accountService.SaveAccountInfo(accountInfo);

            App.CartLandingPage.SetLayoutActive(true);

            // Closes the popup on the calling page by clearing its reference, hiding the modal and
            // disposing it.
            _callingPage.AddressVerificationPopupView = null;
            _callingPage._modal.IsVisible = false;
            _callingPage._modal.Dispose();
            _callingPage.AddressVerificationPopupView = null;

            // The cart is saved before the order page is pushed. The activity indicator stays on
            // until that push completes.
            _cartService.Save();

            await App.MainNavgation.PushAsync(new VerifyOrderPage());

            _callingPage.SetActivityIndicator(false);
        }
        
        /// <summary>
        /// Any exception, from the HTTP post or from JSON parsing, becomes null, which the caller
        /// treats as no tax update.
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

        void AddressValidationListView_ItemTapped(System.Object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (!(sender is ListView listView))
                return;

            // At this point SelectedItem already holds the tapped row.
            MobileShippingAddress mobileShippingAddress = listView.SelectedItem as MobileShippingAddress;

            int i = 0;

            // A single pass clears the old selection and marks the tapped row. For example,
            // tapping the second row leaves sourceTapped at 1.
            foreach (MobileShippingAddress address in _addresses)
            {
                if (address.Selected)
                {
                    address.Selected = false;
                }

                if (address == mobileShippingAddress)
                {
                    address.Selected = true;
                    sourceTapped = i;
                }

                i++;
            }

            _shippingAddress = mobileShippingAddress;

            // The row's label decides the flags: a row labelled EnteredAddress commits that
            // address, and any other row commits the suggestion.
            if (mobileShippingAddress.AddressType == AppResources.EnteredAddress)
            {
                App.CartLandingPage.CurrentCart.ContinueWithSuggestedAddress = false;
                App.CartLandingPage.CurrentCart.ContinueWithEnteredAddress = true;
            }
            else
            {
                App.CartLandingPage.CurrentCart.ContinueWithSuggestedAddress = true;
                App.CartLandingPage.CurrentCart.ContinueWithEnteredAddress = false;
            }
            
            //We need to nullify and reset.
            listView.ItemsSource = null;
            // Assigning the same list again makes the ListView rebuild its cells, so the changed
            // Selected values are shown.
            listView.ItemsSource = _addresses;
        }
    }
}
