/*
 * Backs the shipping address form with one Account, read from the account service at construction,
 * or a new empty one when the service returns null. Every field property reads and writes that
 * account directly. SelectedRegion maps the saved state code to a position in the region list.
 * StoreFieldValues fixes the state code, saves the account and, only during checkout, copies the
 * fields into the current cart's ship-to.
 */
using System.Collections.Generic;
using System.Linq;
using Mobile.Models;
using Mobile.Services.Account;
using Mobile.Services.Cart;
using Mobile.Services.Shipping;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The shipping address form. The fields are those of the saved account; StoreFieldValues
    /// writes them to the cart's ship-to customer and saves the account.
    /// </summary>
    public class ShipToHomePageViewModel : BaseViewModel
    {
        private readonly IAccountService _accountService = App.Container.GetInstance<IAccountService>();
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly IRegionService _regionService = new RegionService(App.CountryCode);
        private Account _accountInfo;

        public ShipToHomePageViewModel(INavigation navigation, bool editAccountOnly)
        {
            Navigation = navigation;
            EditAccountOnly = editAccountOnly;
            _accountInfo = _accountService.GetAccountInfo().Result ?? new Account();
        }

        /// <summary>
        /// True when opened from the settings to edit the saved address; false during checkout.
        /// </summary>
        public bool EditAccountOnly { get; }

        public List<Region> Regions { get => _regionService.Get(); }

        public string FirstName
        {
            get => _accountInfo.FirstName;
            set { _accountInfo.FirstName = value; OnPropertyChanged(); }
        }

        public string LastName
        {
            get => _accountInfo.LastName;
            set { _accountInfo.LastName = value; OnPropertyChanged(); }
        }

        public string Street
        {
            get => _accountInfo.Street;
            set { _accountInfo.Street = value; OnPropertyChanged(); }
        }

        public string Street2
        {
            get => _accountInfo.Street2;
            set { _accountInfo.Street2 = value; OnPropertyChanged(); }
        }

        public string City
        {
            get => _accountInfo.City;
            set { _accountInfo.City = value; OnPropertyChanged(); }
        }

        public string ZipCode
        {
            get => _accountInfo.ZipCode;
            set { _accountInfo.ZipCode = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Index into Regions of the saved state or province; the first region when none is saved.
        /// </summary>
        public int SelectedRegion
        {
            get
            {
                // Example: with regions [A, B, C] and saved state B the index is 1; with no
                // matching code FindIndex gives -1 and the position falls back to 0.
                var index = Regions.FindIndex(r => r.Code == _accountInfo.State);
                return index < 0 ? 0 : index;
            }
            set
            {
                // An index outside the list, such as -1, leaves the saved state unchanged, though
                // the change is still announced.
                if (value >= 0 && value < Regions.Count)
                    _accountInfo.State = Regions[value].Code;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Built anew on each read. When there are regions, the state comes from SelectedRegion, so
        /// an account with no saved state reports the first region's code. When there are none, the
        /// saved state is kept as is.
        /// </summary>
        public ShippingAddress EnteredAddress => new ShippingAddress
        {
            AddressLine1 = Street,
            AddressLine2 = Street2,
            City = City,
            StateProvince = Regions.Count > 0 ? Regions[SelectedRegion].Code : _accountInfo.State,
            PostalCode = ZipCode
        };

        public void StoreFieldValues()
        {
            // Writing the state first makes the saved account and the cart hold the region the
            // form showed, including the first-region fallback.
            _accountInfo.State = EnteredAddress.StateProvince;
            _accountService.SaveAccountInfo(_accountInfo);
            if (EditAccountOnly)
                return;

            // Only the checkout path reaches this point. The name and address go onto the cart's
            // existing ship-to customer, with Province taken from the state fixed above.
            var shipTo = _cartService.CurrentCart.ShipTo;
            shipTo.FirstName = FirstName;
            shipTo.LastName = LastName;
            shipTo.Street = Street;
            shipTo.Street2 = Street2;
            shipTo.City = City;
            shipTo.Province = _accountInfo.State;
            shipTo.PostalCode = ZipCode;
        }
    }
}
