/*
 * Shows the addresses suggested by an address check next to the address the user typed, lets the
 * user pick one, and writes that choice into the current cart and the saved account before moving
 * on to order verification. The constructor wraps each address in a MobileShippingAddress, appends
 * the entered address last, and binds the list to the list view. Tapping a row moves the Selected
 * flag to that row and records its position in sourceTapped. The select button reads this state,
 * copies the chosen address and the response's tax percent into the cart and account, saves both
 * and pushes VerifyOrderPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Models.Functions;
using Mobile.Services.Account;
using Mobile.Services.Cart;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressVerificationPage : ContentPage
    {
        /// <summary>
        /// Position in _addresses of the row tapped last; it stays 0 until a tap, which is the
        /// first suggestion.
        /// </summary>
        private int sourceTapped = 0;
        private ShipToHomePage _callingPage = null;
        private ShippingAddress _shippingAddress;
        private VerifyAddressResponse _addressResponse = null;
        /// <summary>
        /// Bound rows; when suggestions exist the entered address is the last item, and the click
        /// handler depends on that position. It stays empty when the response has no suggestion
        /// list.
        /// </summary>
        private IList<MobileShippingAddress> _addresses = new List<MobileShippingAddress>();
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly IAccountService _accountService = App.Container.GetInstance<IAccountService>();
        
        public AddressVerificationPage(ShipToHomePage callingPage, VerifyAddressResponse addressResponse, ref ShippingAddress shippingAddress)
        {
            _callingPage = callingPage;
            _addressResponse = addressResponse;
            
            InitializeComponent();

            // Format the addresses into a string that fits the expected binding result
            if (addressResponse.SuggestedAdds != null)
            {
                // Appending puts the entered address at the end, so every later Last() refers to
                // it.
                addressResponse.SuggestedAdds.Add(shippingAddress);
                foreach (ShippingAddress address in addressResponse.SuggestedAdds)
                {
                    if (address.AddressLine2 == null)
                    {
                        // A suggestion with no second line takes the cart's current Street2, so
                        // choosing it does not drop the second line already on the cart.
                        address.AddressLine2 = App.CartLandingPage.CurrentCart.ShipTo.Street2;
                    }
                    MobileShippingAddress addy = new MobileShippingAddress(address);
                    _addresses.Add(addy);
                }
                _addresses.First().Selected = true;

                // Final choice is the one from the initial shipping page
                _shippingAddress = _addresses.First();

                // Lastly -- because we need to controllable "selected", add an explanation as to what to expect, enabled = false should not display
                MobileShippingAddress final = _addresses.Last();
                // The first and last rows both start out selected; the special button text is what
                // marks the last row as the entered address.
                final.Selected = true;
                final.SelectButtonText = AppResources.UseAddressEntered;
            }

            AddressValidationListView.ItemsSource = _addresses;

            // Setup the toolbar
            Helpers.ViewModel.SetupCartIcon(this, CartToolbarItem);
        }

        private async void SelectAddressButton_Clicked(object sender, EventArgs e)
        {
            if (!(sender is Button button)) return;

            // If the option chosen is to use the address from the first page
            if (string.Equals(button.Text, AppResources.UseAddressEntered))
            {
                // The branch is chosen by the button's text rather than by the row, because only
                // the entered-address row carries the UseAddressEntered text.
                App.Container.GetInstance<ITelemetryService>().TrackEvent("AddressVerification", new Dictionary<string, string>() { { "Method", "AddressVerificationPage::SelectedAddressButton_Clicked" }, { "SuggestionUsed", "false" } });
                _shippingAddress = _addresses.Last();
            }
            else
            {
                App.Container.GetInstance<ITelemetryService>().TrackEvent("AddressVerification", new Dictionary<string, string>() { { "Method", "AddressVerificationPage::SelectedAddressButton_Clicked" }, { "SuggestionUsed", "true" } });
                // If the current choice is still the entered address, the row at sourceTapped is
                // used instead. With no tap this is index 0, the first suggestion.
                if (_shippingAddress == _addresses.Last())
                {
                    _shippingAddress = _addresses[sourceTapped];
                }
            }

            // Set the cart to align against this address
            App.CartLandingPage.CurrentCart.ShipTo.Street = _shippingAddress.AddressLine1;
            App.CartLandingPage.CurrentCart.ShipTo.Street2 = _shippingAddress.AddressLine2;
            App.CartLandingPage.CurrentCart.ShipTo.City = _shippingAddress.City;
            App.CartLandingPage.CurrentCart.ShipTo.Province = _shippingAddress.StateProvince;
            App.CartLandingPage.CurrentCart.ShipTo.PostalCode = _shippingAddress.PostalCode;
            // The tax rate comes from the verification response, whichever address was picked.
            App.CartLandingPage.CurrentCart.TaxRate = (decimal)_addressResponse.TaxPercent;
            App.CartLandingPage.CurrentCart.OrderPaymentAuth = false;

            // Save account...
            Account account = _accountService.GetAccountInfo().Result;
            account.Street = _shippingAddress.AddressLine1;
            account.Street2 = _shippingAddress.AddressLine2;
            account.City = _shippingAddress.City;
            account.State = _shippingAddress.StateProvince;
            account.ZipCode = _shippingAddress.PostalCode;
            _accountService.SaveAccountInfo(account);

            // Save cart..
            _cartService.Save();

            // Push to next ...
            await App.MainNavgation.PushAsync(new VerifyOrderPage());
        }

        /// <summary>
        /// Keeps one row selected by clearing every flag and setting it only on the tapped item.
        /// For example, tapping the second of three rows leaves only that row selected and sets
        /// sourceTapped to 1.
        /// </summary>
        private void AddressValidationListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!(sender is ListView listView)) return;

            MobileShippingAddress shippingAddress = listView.SelectedItem as MobileShippingAddress;

            int index = 0;
            foreach (MobileShippingAddress mobileAdd in _addresses)
            {
                if (mobileAdd.Selected)
                {
                    mobileAdd.Selected = false;
                }
                if (mobileAdd == shippingAddress)
                {
                    mobileAdd.Selected = true;
                    sourceTapped = index;
                }
                index++;
            }

            _shippingAddress = shippingAddress;
            // Clearing ItemsSource and setting it again makes the list view rebind, so the changed
            // Selected values are redrawn.
            listView.ItemsSource = null;
            listView.ItemsSource = _addresses;
        }
    }
}
