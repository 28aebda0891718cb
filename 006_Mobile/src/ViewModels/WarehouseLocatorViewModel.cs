using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services.Cart;
using Mobile.Services.Tenant;
using Mobile.Views;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The store search of the pickup flow. The stores come from the Stores service, all of the
    /// tenant's stores for the device search (the device position is not known to the app) or
    /// those matching a typed address. Selecting a store makes it the pickup location, starts the
    /// order and checks that the store can make every item.
    /// </summary>
    public class WarehouseLocatorViewModel : BaseViewModel
    {
        private readonly IServiceApi _serviceApi = App.Container.GetInstance<IServiceApi>();
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private bool _isNotBusy;

        public WarehouseLocatorViewModel()
        {
            Stores = new ObservableCollection<MobileStore>();
            GetStoresByDeviceLocationCommand = new Command(async () => await GetStores(null));
            GetStoresByAddressCommand = new Command<string>(async address => await GetStores(address));
            SelectWarehouse = new Command<MobileStore>(async store => await SelectStore(store));
            // The locator is ready for a search once the view that owns it has been set up.
            Device.BeginInvokeOnMainThread(() => IsNotBusy = true);
        }

        public ObservableCollection<MobileStore> Stores { get; }

        public string WarehousePlaceholder => App.CountryCode == CountryCode.CA ? AppResources.SettingsPostal : AppResources.SettingsZip;

        /// <summary>
        /// True while no store search is running.
        /// </summary>
        public bool IsNotBusy
        {
            get => _isNotBusy;
            set { _isNotBusy = value; OnPropertyChanged(); }
        }

        public ICommand GetStoresByDeviceLocationCommand { get; }

        public ICommand GetStoresByAddressCommand { get; }

        public ICommand SelectWarehouse { get; }

        private async Task GetStores(string address)
        {
            IsBusy = true;
            IsNotBusy = false;
            try
            {
                var client = App.MobileApp.ClientDetails;
                var request = new
                {
                    client.ClientId,
                    client.Tenant,
                    client.Culture,
                    Address = address ?? string.Empty,
                    _cartService.CurrentCart.PickupLocation
                };
                var result = await _serviceApi.PostJson(App.GetApiDetails(ApiService.Stores), request);
                var stores = JsonConvert.DeserializeObject<List<MobileStore>>(result) ?? new List<MobileStore>();
                Stores.Clear();
                foreach (var store in stores)
                    Stores.Add(store);
            }
            catch (Exception ex)
            {
                await TelemtryService.TrackError(ex, new Dictionary<string, string> { { "WarehouseLocatorViewModel::GetStores", "Error" } });
                await Application.Current.MainPage.DisplayAlert(AppResources.ServiceNotAvailable, AppResources.NoServiceMessagebody, AppResources.OK);
            }
            finally
            {
                IsBusy = false;
                IsNotBusy = true;
            }
        }

        private async Task SelectStore(MobileStore store)
        {
            if (store == null || !AreButtonsEnabled)
                return;
            AreButtonsEnabled = false;
            IsBusy = true;

            var cart = _cartService.CurrentCart;
            cart.PickupLocation = store.Id;
            // For a pickup the ship-to is the store.
            cart.ShipTo = new JALVIBEXOrderCustomer { FirstName = store.PlaceName, Street = store.Street, City = store.City, Province = store.Province, PostalCode = store.PostalCode, HomePhone = store.Phone };
            // No address is checked for a store, so no rate from an earlier home address applies.
            cart.TaxRate = cart.ShippingTaxRate = 0;
            await _cartService.Save();
            bool orderStarted = await cart.StartOrder();

            // The checkout page's view model shows the popup for items this store cannot make.
            var shippingOptions = Navigation.NavigationStack.LastOrDefault()?.BindingContext as ShippingOptionsViewModel;
            bool gotFulfillmentInfo = shippingOptions != null
                ? await shippingOptions.GetFulfillmentDetails(store.Id)
                : await _cartService.GetFulfillmentDetails(store.Id);

            IsBusy = false;
            if (orderStarted && gotFulfillmentInfo)
            {
                if (_cartService.NoFulfillmentIssue)
                {
                    cart.OrderPaymentAuth = false;
                    _cartService.RefreshTotals();
                    await Navigation.PushAsync(new VerifyOrderPage());
                }
                else if (shippingOptions != null)
                {
                    shippingOptions.ShowFulfillmentNotification = true;
                }
            }
            else
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.ServiceNotAvailable, AppResources.NoServiceMessagebody, AppResources.OK);
            }
            AreButtonsEnabled = true;
        }
    }
}
