/*
 * Decides how the cart will be fulfilled, starting with the ship-to-home flow. On construction it
 * loads the account, then GoToShipToHomePage copies the contact fields into the cart, saves the
 * cart, starts the order and asks the cart service for fulfillment details. When the service
 * reports unfulfillable SKUs, the SKU list, the popup type and the popup texts are prepared and a
 * notification is shown. The user first picks option one (remove those items) or option two
 * (switch warehouse) through the commands, and only then does ApplyActionCommand carry out the
 * choice. The option flags, ProductFulfillmentOption and the stored SKU array are the state these
 * steps share.
 */
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Enumerations;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Account;
using Mobile.Services.Cart;
using Mobile.ViewModels;
using Mobile.Views;
using SimpleInjector;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ProductFulfillmentType = Mobile.Enumerations.FulfillmentTypeEnums.ProductFulfillmentType;

namespace Mobile.ViewModels
{
    public class ShippingOptionsViewModel : BaseViewModel
    {

        /// <summary>
        /// Set by SetToRemoveCart or SetWarehouse; ApplyUserPopup acts only when it matches the
        /// selection flag set alongside it.
        /// </summary>
        private ProductFulfillmentOption _productFulfillmentOption;

        private bool _shipToHomeAvailable;

        private bool _shipToStoreAvailable;

        private string _availabilityTitle;

        private string _availabilityDescription;

        private string _optionOne;

        private string _optionTwo;

        /// <summary>
        /// Supplies the popup's title, description and option texts; starts as NoneType and is
        /// replaced per pickup location by SetProductFulfillmentPopupType.
        /// </summary>
        private ProductFulfillmentType _productFulfillmentType;

        private bool _showFulfillmentNotification;

        private bool _optionOneSelected;

        private bool _optionTwoSelected;

        /// <summary>
        /// SKUs the cart service last reported as unfulfillable; stays null until
        /// SetupFulfillmentNotification runs, and while null RemoveItemsFromCartBySku removes
        /// nothing.
        /// </summary>
        private string[] _productSkuToRemove;

        public delegate void DisplayWarehouseLocator(object sender, EventArgs e);
        /// <summary>
        /// The view assigns this handler; OpenWarehouseSelection invokes it with a null sender and
        /// null args, and skips it when unassigned.
        /// </summary>
        public DisplayWarehouseLocator DisplayWarehouse;
        public delegate void ShowSpinner(bool isBusy);
        /// <summary>
        /// Called with false after each popup action to hide the view's spinner; it is invoked
        /// directly, so the view assigns it before any popup action runs.
        /// </summary>
        public ShowSpinner ShowSpinnerActive;



        /// <summary>
        /// SetToRemoveCart and SetWarehouse always set this flag and OptionTwoSelected to opposite
        /// values, and ResetSelectedOptions clears both.
        /// </summary>
        public bool OptionOneSelected { get {return _optionOneSelected;} 
            set
            {
                _optionOneSelected = value;
                OnPropertyChanged("OptionOneSelected");
            }
        }

        public bool OptionTwoSelected { get {return _optionTwoSelected;}
            set
            {
                _optionTwoSelected = value;
                OnPropertyChanged("OptionTwoSelected");
            }
        }

        public ProductFulfillmentOption ProductFulfillmentOption { get => _productFulfillmentOption;
            set 
            {
                _productFulfillmentOption = value;
                OnPropertyChanged("ProductFulfillmentOption");
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification, so bound views do not refresh when it
        /// is assigned.
        /// </summary>
        public FulfillmentType FulfillmentType { get; set; }

        public bool ShowFulfillmentNotification { get => _showFulfillmentNotification; 
            set
            {
                _showFulfillmentNotification = value;
                OnPropertyChanged("ShowFulfillmentNotification");
            }
        }

        public string AvailabilityTitle { get => _availabilityTitle;
            set
            {
                _availabilityTitle = value;
                OnPropertyChanged("AvailabilityTitle");
            }
        }

        public string AvailabilityDescription { get => _availabilityDescription;
            set
            {
                _availabilityDescription = value;
                OnPropertyChanged("AvailabilityDescription");
            }
        }

        public string OptionOne { get => _optionOne;
            set 
            {
                _optionOne = value;
                OnPropertyChanged("OptionOne");
            }
        }

        public string OptionTwo { get => _optionTwo;
            set
            {
                _optionTwo = value;
                OnPropertyChanged("OptionTwo");
            }
        }

        /// <summary>
        /// Its members AvailabilityTitleText, AvailabilityDescriptionText, OptionTypeOne and
        /// OptionTypeTwo feed the popup text fields.
        /// </summary>
        public ProductFulfillmentType ProductFulfillmentTypeEnum { get => _productFulfillmentType; 
            set
            {
                _productFulfillmentType = value;
                OnPropertyChanged("ProductFulfillmentTypeEnum");
            }
        }

        /// <summary>
        /// Resolved from the app's SimpleInjector container as the view model is built, so these
        /// services are registered before construction.
        /// </summary>
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private IAccountService _accountService = App.Container.GetInstance<IAccountService>();
        private IDialogService _dialogService = App.Container.GetInstance<IDialogService>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        /// <summary>
        /// Null until LoadFieldValues runs and never null afterwards, because a blank Account
        /// replaces a missing one; the contact properties read and write through it.
        /// </summary>
        private Models.Account _accountInfo = null;


        public ShippingOptionsViewModel(INavigation navigation)
        {
            Navigation = navigation;

            // The canExecute delegate reads AreButtonsEnabled, and the button re-evaluates it only
            // when ChangeCanExecute is raised, as GoToShipToHomePage does before and after its
            // work.
            ShipToHomeCommand = new Command(async () => await GoToShipToHomePage(), () => AreButtonsEnabled);
            CancelActionCommand = new Command(CancelUserPopup);
            RemoveCartCommand = new Command(SetToRemoveCart);
            SwitchWarehouseCommand = new Command(SetWarehouse);
            ApplyActionCommand = new Command(async () => await ApplyUserPopup());

            // Initial availability comes from app settings; GoToShipToHomePage overwrites
            // ShipToHomeAvailable with the outcome of each attempt.
            ShipToHomeAvailable = Settings.ServicesShipToHome;
            ShipToStoreAvailable = Settings.ServicesShipToStore;
            _productFulfillmentType = ProductFulfillmentType.NoneType;
            // Runs synchronously in the constructor, blocking on the account lookup before the
            // view model is ready.
            LoadFieldValues();
        }


        /// <summary>
        /// Read from the cart landing page on each access rather than cached.
        /// </summary>
        public MobileCart CurrentCart { get { return App.CartLandingPage.CurrentCart; } }

        /// <summary>
        /// Each contact property returns an empty string and ignores writes while _accountInfo is
        /// null; otherwise it reads and writes the account object that StoreFieldValues later
        /// saves.
        /// </summary>
        public string FirstName
        {
            get
            {
                if (_accountInfo != null)
                { return _accountInfo.FirstName; }
                else return string.Empty;
            }
            set
            {
                if (_accountInfo != null)
                {
                    _accountInfo.FirstName = value;
                    OnPropertyChanged("FirstName");
                }
            }
        }

        public string LastName
        {
            get
            {
                if (_accountInfo != null)
                { return _accountInfo.LastName; }
                else return string.Empty;
            }
            set
            {
                if (_accountInfo != null)
                {
                    _accountInfo.LastName = value;
                    OnPropertyChanged("LastName");
                }
            }
        }

        public string HomePhone
        {
            get
            {
                if (_accountInfo != null)
                { return _accountInfo.PhoneNumber; }
                else return string.Empty;
            }
            set
            {
                if (_accountInfo != null)
                {
                    _accountInfo.PhoneNumber = value;
                    OnPropertyChanged("PhoneNumber");
                }
            }
        }

        public string Email
        {
            get
            {
                if (_accountInfo != null)
                { return _accountInfo.EmailAddress; }
                else return string.Empty;
            }
            set
            {
                if (_accountInfo != null)
                {
                    _accountInfo.EmailAddress = value;
                    OnPropertyChanged("Email");
                }
            }
        }

        public string MembershipNumber
        {
            get
            {
                if (_accountInfo != null)
                    return _accountInfo.MembershipNumber;
                else
                    return string.Empty;
            }
            set
            {
                if (_accountInfo != null)
                {
                    _accountInfo.MembershipNumber = value;
                    OnPropertyChanged(nameof(MembershipNumber));
                }
            }
        }

        public ICommand RemoveCartCommand { get; protected set; }

        public ICommand SwitchWarehouseCommand { get; protected set; }

        public ICommand CancelActionCommand { get; protected set; }

        public ICommand ApplyActionCommand { get; protected set; }

        public ICommand ShipToHomeCommand { get; protected set; }

        public bool ShipToHomeAvailable { get => _shipToHomeAvailable; 
            set
            {
                _shipToHomeAvailable = value;
                OnPropertyChanged("ShipToHomeAvailable");
            }
        }

        public bool ShipToStoreAvailable { get => _shipToStoreAvailable; 
            set
            {
                _shipToStoreAvailable = value;
                OnPropertyChanged("ShipToStoreAvailable");
            }
        }


        public void LoadFieldValues()
        {
            // Blocks on the account service's task; a null result becomes a new empty Account, so
            // the property getters read that object from then on.
            _accountInfo = _accountService.GetAccountInfo().Result;
            if (_accountInfo == null)
            {
                _accountInfo = new Models.Account();
            }
            OnPropertyChanged("LoadFieldValues");
        }

        public void StoreFieldValues()
        {
            // Copies contact fields into the cart's bill-to and membership number, then persists
            // the account; GoToShipToHomePage calls this before saving the cart so the saved cart
            // holds these values.
            _cartService.CurrentCart.BillTo.FirstName = FirstName;
            _cartService.CurrentCart.BillTo.LastName = LastName;
            _cartService.CurrentCart.BillTo.Email = Email;
            _cartService.CurrentCart.BillTo.HomePhone = HomePhone;
            _cartService.CurrentCart.MembershipNumber = MembershipNumber;
            _accountService.SaveAccountInfo(_accountInfo);
        }


        /// <summary>
        /// Option one with RemoveFromCart removes the unfulfillable SKUs, and option two with
        /// SwitchWarehouse opens the warehouse picker; any other combination, such as Apply with
        /// nothing picked, behaves like Cancel.
        /// </summary>
        public async Task ApplyUserPopup()
        {
            ShowFulfillmentNotification = false;
            if (OptionOneSelected && ProductFulfillmentOption == ProductFulfillmentOption.RemoveFromCart)
            {
                RemoveItemsFromCartBySku();
            } 
            else if (OptionTwoSelected && ProductFulfillmentOption == ProductFulfillmentOption.SwitchWarehouse)
            {
                await OpenWarehouseSelection();
            }
            else
            {
                CancelUserPopup();
            }

            // ResetSelectedOptions clears only the two flags. ProductFulfillmentOption keeps its
            // last value, so the flags decide whether a choice was made.
            AreButtonsEnabled = true;
            ResetSelectedOptions();
        }


        /// <summary>
        /// Removes every cart line for each stored SKU, and pops this page when that leaves the
        /// cart empty; ApplyUserPopup does not wait for this to finish.
        /// </summary>
        public async void RemoveItemsFromCartBySku()
        {
            if (_productSkuToRemove != null)
            {
                foreach (string sku in _productSkuToRemove)
                {
                    _cartService.CurrentCart.RemoveAllItemsBySku(sku);
                }

                // Example: SKUs A and B flagged in a cart holding only A and B lines leave zero
                // items, so the page is popped.
                if (_cartService.CurrentCart.GetAllItems().Count == 0)
                {
                    await Navigation.PopAsync();
                }
            }
            ShowSpinnerActive(false);
        }

       /// <summary>
       /// Hides the popup and re-enables the buttons without touching the cart; the SKU list and
       /// ProductFulfillmentOption keep their values.
       /// </summary>
       public void CancelUserPopup()
        {
            ResetSelectedOptions();
            ShowFulfillmentNotification = false;
            AreButtonsEnabled = true;
            ShowSpinnerActive(false);
        }

        public void ResetSelectedOptions()
        {
            OptionOneSelected = false;
            OptionTwoSelected = false;
        }


        /// <summary>
        /// Hands off to the view through DisplayWarehouse; no navigation happens here.
        /// </summary>
        public async Task OpenWarehouseSelection()
        {
            DisplayWarehouse?.Invoke(null, null);
            ShowSpinnerActive(false);
        }


        /// <summary>
        /// Returns false when the cart service reports failure or throws, and a throw is also
        /// logged and alerted. A true result can still carry unfulfillable SKUs, in which case the
        /// popup is prepared before returning.
        /// </summary>
        public async Task<bool> GetFulfillmentDetails(string pickUpLocation)
        {
            try
            {
                if (!await _cartService.GetFulfillmentDetails(pickUpLocation))
                {
                    return false;
                }

                if (_cartService.UnfulfillableSkus.Any())
                {
                    SetupFulfillmentNotification(pickUpLocation, _cartService.UnfulfillableSkus.ToArray());
                }

                return true;


            }
            catch (Exception e)
            {
                // The dictionary key embeds the pickup location so logged errors can be told apart
                // per location.
                await _telemetryService.TrackError(e, new Dictionary<string, string>()
                {
                    {$"ShippingOptionsViewModel::{pickUpLocation}", "Error"}
                });

                await Application.Current.MainPage.DisplayAlert(AppResources.ServiceNotAvailable, AppResources.NoServiceMessagebody, AppResources.OK);
            }

            return false;
        }



        /// <summary>
        /// Only a started order, fetched details and no fulfillment issue lead to ShipToHomePage; a
        /// fulfillment issue shows the popup, and any other failure marks ship-to-home unavailable
        /// and shows a message. Buttons are re-enabled at the end unless a call throws.
        /// </summary>
        public async Task GoToShipToHomePage()
        {
            if (AreButtonsEnabled)
            { AreButtonsEnabled = false; }
            (ShipToHomeCommand as Command)?.ChangeCanExecute();

            IsBusy = true;

            // Clears shipping info only when the cart is not already ship-to-home, so existing
            // ship-to-home details are kept.
            ClearDefaultShippingInformation();

            StoreFieldValues();
            await _cartService.Save();
            // Both awaits complete before the combined check, so fulfillment details are requested
            // even when StartOrder returns false.
            bool orderStarted = await App.CartLandingPage.CurrentCart.StartOrder();

            bool gotFulfillmentInfo = await GetFulfillmentDetails(JALVIBEXOrderHelper.ShipToHome);

            if (orderStarted & gotFulfillmentInfo)
            {
                if (_cartService.NoFulfillmentIssue)
                {
                    ShipToHomeAvailable = true;
                    // Clears payment authorization and recomputes totals before pushing the next
                    // page.
                    CurrentCart.OrderPaymentAuth = false;
                    _cartService.RefreshTotals();


                    await Navigation.PushAsync(new ShipToHomePage(false));
                    
                }
                else
                {
                    // Shows the popup with the texts from the most recent
                    // SetupFulfillmentNotification call.
                    ShowFulfillmentNotification = true;
                }
            }
            else
            {
                ShipToHomeAvailable = false;
                await _dialogService.ShowMessage(AppResources.NoServiceMessagebody, AppResources.ServiceNotAvailable, AppResources.OK);
            }

            IsBusy = false;
            AreButtonsEnabled = true;
            (ShipToHomeCommand as Command)?.ChangeCanExecute();
        }




        private void ClearDefaultShippingInformation()
        {
            if (!CurrentCart.IsShipToHome())
            {
                CurrentCart.ClearShippingInfo(false);
            }
        }

        private void SetupFulfillmentNotification(string pickUpLocation, string[] productSkuToRemove)
        {
            _productSkuToRemove = productSkuToRemove;
            SetProductFulfillmentPopupType(pickUpLocation);
            SetProductFulfillmentPopupText();
            ShowFulfillmentNotification = true;
        }

        private void SetProductFulfillmentPopupType(string pickUpLocation)
        {
            // Ship-to-home maps to NotRemoteType; every other location string gets NoneType.
            if (pickUpLocation == JALVIBEXOrderHelper.ShipToHome)
            {
                ProductFulfillmentTypeEnum = ProductFulfillmentType.NotRemoteType;
            }
            else
            {
                ProductFulfillmentTypeEnum = ProductFulfillmentType.NoneType;
            }

        }

        /// <summary>
        /// Looks up the product in the tenant context and returns its type name, so SKUs of the
        /// same type collapse to one name after Distinct.
        /// </summary>
        public string GetProductNameFromSku(string sku)
        {
            var product = App.TenantContext.GetProductBySku(sku);
            return product.Type.Name;
        }

        /// <summary>
        /// The joined names serve as a prefix of the description and as the format argument of
        /// OptionTypeOne, so both texts list the same products.
        /// </summary>
        private void SetProductFulfillmentPopupText()
        {
            string nonfulfillableProductNames = buildStringToDisplayForNonFulfillableSkuProductNames();
            AvailabilityTitle = ProductFulfillmentTypeEnum.AvailabilityTitleText;
            AvailabilityDescription = nonfulfillableProductNames + ProductFulfillmentTypeEnum.AvailabilityDescriptionText;
            OptionOne = string.Format(ProductFulfillmentTypeEnum.OptionTypeOne, nonfulfillableProductNames);
            OptionTwo = ProductFulfillmentTypeEnum.OptionTypeTwo;
        }

        /// <summary>
        /// Joins distinct names: one name as is; two as first name, the And text, a space and the
        /// second; three or more, e.g. A, B, C, as "A, B, " then the And text, a space and "C". An
        /// empty SKU list yields an empty string.
        /// </summary>
        private string buildStringToDisplayForNonFulfillableSkuProductNames()
        {
            string productNamesToDisplay = "";
            List<string> productNames = new List<string>();
            foreach (var item in _productSkuToRemove)
            {
                productNames.Add(GetProductNameFromSku(item));
            }

            productNames = productNames.Distinct().ToList();

            if (productNames.Count == 1)
            {
                productNamesToDisplay = productNames.First();
            }

            else if (productNames.Count == 2)
            {
                productNamesToDisplay = productNames.First() + AppResources.And + " " + productNames[1];
            }
            else
            {
                foreach (var item in productNames)
                {
                    // Distinct guarantees that only the final element equals Last(), so exactly
                    // one name takes the And branch.
                    if (!item.Equals(productNames.Last()))
                    {
                        productNamesToDisplay += item + ", ";
                    }
                    else
                    {
                        productNamesToDisplay += AppResources.And + " " + item;
                    }
                }

            }
            return productNamesToDisplay;
        }

        /// <summary>
        /// Bound to SwitchWarehouseCommand; records option two without acting, and ApplyUserPopup
        /// then opens the warehouse picker.
        /// </summary>
        private void SetWarehouse()
        {
            OptionOneSelected = false;
            OptionTwoSelected = true;
            ProductFulfillmentOption = ProductFulfillmentOption.SwitchWarehouse;
        }


        /// <summary>
        /// Bound to RemoveCartCommand; records option one without acting, and ApplyUserPopup then
        /// removes the flagged SKUs.
        /// </summary>
        private void SetToRemoveCart()
        {
            OptionOneSelected = true;
            OptionTwoSelected = false;
            ProductFulfillmentOption = ProductFulfillmentOption.RemoveFromCart;
        }
    }
}
