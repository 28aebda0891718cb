/*
 * Backs the order verification screen. It builds grouped summary rows from the current cart,
 * formats subtotal, shipping, discount, tax and total strings for binding, and runs the promo code
 * apply, remove and balance requests through the promo service. The constructor resolves services,
 * initializes an order from the cart's addresses, builds the rows, decides whether promo entry is
 * shown and may start a discount recalculation. The Discounts list is shared state: it is sent
 * with every promo request and replaced by each response. Every cart or promo change ends in
 * UpdatePrices, which fills _cartSummary; SetOrderInformationValues then copies that into the
 * bound text properties.
 */
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Models.Promo;
using Bradetec.Libraries.Common.Models.Shipping;
using Bradetec.Libraries.Telemetry.Interfaces;
using MvvmHelpers;
using MvvmHelpers.Commands;
using Command = Xamarin.Forms.Command;
using Mobile.Helpers;
using Mobile.Localization;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.Order;
using Mobile.Services.Promo;
using Mobile.Views;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using static Mobile.Helpers.Settings;

namespace Mobile.ViewModels
{
    /// <summary>
    /// View model for the verify-order page. Bound properties raise change notifications by
    /// explicit name, so the view must bind to those exact strings.
    /// </summary>
    public class VerifyOrderPageViewModel : BaseViewModel
    {
        public string OrderStatus { get; set; } = string.Empty;
        /// <summary>
        /// Promo codes shown in the applied list. The promo responses fill it, and CollectionHeight
        /// is derived from its count.
        /// </summary>
        public ObservableRangeCollection<PromoCode> AppliedDiscounts { set; get; }
        /// <summary>
        /// Discount models sent with every promo service call and replaced by each response. They
        /// are then saved to the cart through SaveAppliedDiscount.
        /// </summary>
        public List<DiscountModel> Discounts { set; get; }
        public Dictionary<string, string> AppliedPromoCodes { get; set; }
        public ObservableRangeCollection<SummaryItem> OrderItems { set; get; }
        public List<string> PromoCodes { get; set; }
        public string PromoTitle { get; set; }
        public string OrderId { get; set; }

        /// <summary>
        /// Used by GetOrderStatus to turn an order status name into a display resource.
        /// </summary>
        private readonly TranslateExtension _translateExtension;

        /// <summary>
        /// These services are resolved in field initializers, so they already exist when the
        /// constructor body reads _cartService.
        /// </summary>
        private readonly IOrderDetailsService _orderService = App.Container.GetInstance<IOrderDetailsService>();
        
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

        /// <summary>
        /// This one is resolved by the concrete PromoService type rather than by its interface.
        /// </summary>
        private readonly IPromoService _promoService = App.Container.GetInstance<PromoService>();

        private readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();

        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();

        /// <summary>
        /// This comes from the Xamarin.Forms DependencyService rather than the container. The promo
        /// operations use it to show and hide a loading overlay.
        /// </summary>
        private readonly ILoadingPageService _loadingPageService = Xamarin.Forms.DependencyService.Get<ILoadingPageService>();

        /// <summary>
        /// Holds the formatted amounts between UpdatePrices and SetOrderInformationValues. It is
        /// never bound directly.
        /// </summary>
        private readonly CartSummary _cartSummary = new CartSummary();

        /// <summary>
        /// The applied promo the user picked in the list. Remove and balance read its Code; a null
        /// here throws inside their try blocks, and the exception is only sent to telemetry.
        /// </summary>
        private PromoCode _selectedItem;

        /// <summary>
        /// Order built in the constructor from the cart's bill-to and ship-to addresses.
        /// </summary>
        private JALVIBEXOrder _order;

        private bool _hasShipping;

        /// <summary>
        /// True while the cart has at least one discount. UpdatePrices and the promo handlers keep
        /// it in step with the cart.
        /// </summary>
        private bool _promoCodeToRemove;

        double _collectionHeight;
        private string _subtotalText;
        private string _taxText;
        private string _totalText;
        private string _taxRateText;
        private string _shippingText;
        private string _shippingMethodText;
        private string _promoCodeText;
        private string _promoEnteredByUser;
        private string _appliedPromoDescription;
        private string _userEmail;
        private Dictionary<string, string> _messages;

        private SummaryItem _selectedSummaryItem;

        private bool _promoEntryVisible = true;

        public PromoCode SelectedItem { get => _selectedItem; set { _selectedItem = value; OnPropertyChanged("SelectedItem"); } }
        public double CollectionHeight { get => _collectionHeight; set { _collectionHeight = value; OnPropertyChanged("CollectionHeight"); } }

        /// <summary>
        /// Height of one applied promo row. For example, three applied codes give CollectionHeight
        /// = 3 * 32 = 96.
        /// </summary>
        double _baseHeight = 32;

        public bool PromoEntryVisible { get => _promoEntryVisible; set { _promoEntryVisible = value; OnPropertyChanged("PromoEntryVisible"); } }
        public string AppliedPromoDescription { get => _appliedPromoDescription; set { _appliedPromoDescription = value; OnPropertyChanged("AppliedPromoDescription"); } }
        public bool PromoCodeToRemove { get => _promoCodeToRemove; set { _promoCodeToRemove = value; OnPropertyChanged("PromoCodeToRemove"); } }
        public string PromoEnteredByUser { get => _promoEnteredByUser; set { _promoEnteredByUser = value; OnPropertyChanged("PromoEnteredByUser"); } }
        public string PromoCodeText { get => _promoCodeText; set { _promoCodeText = value; OnPropertyChanged("PromoCodeText"); } }
        public bool HasShipping { get => _hasShipping; set { _hasShipping = value; OnPropertyChanged("HasShipping"); } }
        public string ShippingMethodText { get => _shippingMethodText; set { _shippingMethodText = value; OnPropertyChanged("ShippingMethodText"); } }
        public string ShippingText { get => _shippingText; set { _shippingText = value; OnPropertyChanged("ShippingText"); } }
        public string TaxRateText { get => _taxRateText; set { _taxRateText = value; OnPropertyChanged("TaxRateText"); } }
        public string SubTotalText { get => _subtotalText; set { _subtotalText = value; OnPropertyChanged("SubTotalText"); } }
        public string TaxText { get => _taxText; set { _taxText = value; OnPropertyChanged("TaxText"); } }
        public string TotalText { get => _totalText; set { _totalText = value; OnPropertyChanged("TotalText"); } }
        public MobileCart MobileCart { get; set; }
        public ICommand ApplyPromoCodeCommand { get; protected set; }
        public ICommand GoToPaymentCommand { get; protected set; }
        public ICommand RemovePromoCodeCommand { get; protected set; }
        public ICommand GetOrderStatusCommand { get; protected set; }
        public ICommand ShowBalanceCommand { get; protected set; }

        /// <summary>
        /// GetOrderStatus writes the translated status into this view, so the view must be assigned
        /// before that command runs.
        /// </summary>
        public Views.OrderNumberView numberView;

        /// <summary>
        /// Constructor order matters: _order must exist before GetOrderItems, and PromoEntryVisible
        /// is decided before any recalculation starts.
        /// </summary>
        public VerifyOrderPageViewModel()
        {
            // The property has no initializer, so this branch always creates the empty list here.
            if (Discounts == null)
            {
                Discounts = new List<DiscountModel>();
            }
            _cartService.CurrentCart.KeyboardPrompted = true;
            AppliedDiscounts = new ObservableRangeCollection<PromoCode>();
            // The can-execute delegates read AreButtonsEnabled each time they are evaluated. The
            // payment and status commands therefore share one enable flag.
            GoToPaymentCommand = new Command(async () => await GoTGoToPayment(), () => AreButtonsEnabled);
            GetOrderStatusCommand = new Command(async () => await GetOrderStatus(), () => AreButtonsEnabled);
            PromoTitle = AppResources.PromoCodeHeader;
            MobileCart = _cartService.CurrentCart;
            _translateExtension = new TranslateExtension();
            _userEmail = _cartService.CurrentCart.BillTo.Email;

            // Both addresses get the installation id, so the order's bill-to and ship-to are keyed
            // to this app install.
            Guid id = App.GetInstallId();

            _order = new JALVIBEXOrder();
            _cartService.CurrentCart.BillTo.ID = id.ToString();
            _cartService.CurrentCart.ShipTo.ID = id.ToString();
            // The order gets a fresh Guid and the tenant code. The address objects passed in carry
            // the install ids set just above.
            _order.Initialize("before id", Guid.NewGuid(), _cartService.CurrentCart.BillTo, _cartService.CurrentCart.ShipTo, App.TenantContext.Code.ToString());
            _order.OrderInformation.PickupLocation = _cartService.CurrentCart.PickupLocation;
            // Must follow _order's creation, because GetOrderItems writes into
            // _order.OrderInformation.
            GetOrderItems();

            // Promo entry starts from the ServicesPromoEngine setting. It is hidden if that
            // setting is off or the cart is already verified, and also for a ship-to-home cart
            // whose payment is authorized. Example: setting on, cart not verified, pickup order
            // gives visible; the same cart shipped home with payment authorized gives hidden.
            PromoEntryVisible = ServicesPromoEngine;
            var cart = App.CartLandingPage.CurrentCart;
            if (PromoEntryVisible && !cart.OrderVerified)
            {
                if (cart.IsShipToHome() && cart.OrderPaymentAuth)
                {
                    PromoEntryVisible = false;
                }
            }
            else { PromoEntryVisible = false; }
            if (PromoEntryVisible)
            {
                // Not awaited, so the constructor returns while the request runs. Any discounts
                // arrive later through AppliedDiscounts and the price properties.
                GetRecalculateCartResponse();
            }


            // The promo commands have no can-execute condition and stay enabled whatever
            // AreButtonsEnabled holds.
            ApplyPromoCodeCommand = new Command(async () => await GetDiscountResponse());
            RemovePromoCodeCommand = new Command(async () => await GetRemovePromoResponse());
            ShowBalanceCommand = new Command(async () => await CheckBalanceResponse());
        }

        /// <summary>
        /// Reuses summary rows cached on the cart service when there are any. Otherwise it groups
        /// the cart's print cells by PhotoProductSummaryStr and caches the result. Cells that are
        /// not MobilePrint are skipped.
        /// </summary>
        private void GetOrderItems()
        {
            if (_cartService.HasInstanceOfSummaryItems.Count() > 0)
            {
                OrderItems = new ObservableRangeCollection<SummaryItem>(_cartService.HasInstanceOfSummaryItems);
            }
            else
            {
                var productMap = new Dictionary<string, int>(); // [photoProductSummaryStr] = quantity
                var priceMap = new Dictionary<string, decimal>(); // [photoProductSummaryStr] = unitPrice
                var priceTotalMap = new Dictionary<string, decimal>();
                var productEstimatedMap = new Dictionary<string, string>();
                var productSkuMap = new Dictionary<string, string>();

                foreach (var cell in _cartService.CurrentCart.CartCells)
                {
                    if (cell is MobilePrint)
                    {
                        var printItem = cell as MobilePrint;
                        // For a repeated summary string, quantity and line total accumulate. Unit
                        // price, estimated time and SKU keep the first cell's values. Example:
                        // cells with quantities 2 and 3 and totals 4.00 and 6.00 give one row with
                        // quantity 5 and total 10.00.
                        if (productMap.ContainsKey(printItem.PhotoProductSummaryStr))
                        {
                            productMap[printItem.PhotoProductSummaryStr] += printItem.RelativeQuantity;
                            priceTotalMap[printItem.PhotoProductSummaryStr] += _cartService.CurrentCart.GetTotalPrice(printItem);
                        }
                        else
                        {
                            productMap[printItem.PhotoProductSummaryStr] = printItem.RelativeQuantity;
                            priceMap[printItem.PhotoProductSummaryStr] = _cartService.CurrentCart.GetUnitPrice(printItem);
                            priceTotalMap[printItem.PhotoProductSummaryStr] = _cartService.CurrentCart.GetTotalPrice(printItem);
                            productEstimatedMap[printItem.PhotoProductSummaryStr] = _cartService.CurrentCart.GetEstimatedDateTime(printItem.ProductSku);
                            productSkuMap[printItem.PhotoProductSummaryStr] = printItem.ProductSku;
                        }
                    }
                }
                _order.OrderInformation.ItemCount = _order.OrderItems.Count;
                OrderItems = new ObservableRangeCollection<SummaryItem>();
                foreach (var p in productMap.Keys)
                {
                    var newItem = new SummaryItem();
                    newItem.Product = p;
                    newItem.Quantity = productMap[p];
                    newItem.UnitPrice = App.TenantContext.FormatPrice(priceMap[p]);
                    newItem.TotalPrice = App.TenantContext.FormatPrice(priceTotalMap[p]);
                    // The header wording follows the cart's fulfilment type: delivery time when
                    // shipping home, pickup time otherwise.
                    newItem.EstimatedTimeHeaderText = (_cartService.CurrentCart.IsShipToHome()) ? AppResources.EstimatedDeliveryTime : AppResources.EstimatedPickupTime;
                    newItem.EstimatedTimeBodyText = productEstimatedMap[p];
                    newItem.ProductSku = productSkuMap[p];
                    OrderItems.Add(newItem);
                }
                // Cached so later page instances take the first branch and skip regrouping.
                _cartService.HasInstanceOfSummaryItems = OrderItems;
            }
            UpdatePrices(_cartService.CurrentCart);
            // A verified cart is not watched. An unverified one recalculates prices on every cart
            // property change through ItemPropertyChanged.
            if (!_cartService.CurrentCart.OrderVerified)
                _cartService.CurrentCart.PropertyChanged += ItemPropertyChanged;
        }

        /// <summary>
        /// Buttons are disabled only until the payment page push completes, not for the payment
        /// page's lifetime.
        /// </summary>
        public async Task GoTGoToPayment()
        {
            AreButtonsEnabled = false;
            await App.MainNavgation.PushAsync(new PaymentPage());
            AreButtonsEnabled = true;
        }

        /// <summary>
        /// Clears the applied-promo display state and the cart's PromoCodeApplied flag after the
        /// last discount is removed.
        /// </summary>
        private void ResetActivePromoText()
        {
            MobileCart.PromoCodeApplied = false;
            AppliedPromoDescription = string.Empty;
            PromoEnteredByUser = string.Empty;
            PromoCodeToRemove = false;
        }

        /// <summary>
        /// Each message key is used as the dialog title and its value as the body, shown one after
        /// another. Being async void, callers continue without waiting for the dialogs.
        /// </summary>
        private async void DisplayPromoMessage(DiscountResponse result)
        {
            _messages = result.Message;
            foreach (var promoMessage in _messages)
            {
                await _dialogService.ShowMessageBox(promoMessage.Value, promoMessage.Key);
            }
        }

        /// <summary>
        /// Asks for confirmation first; declining returns, and the finally block still hides the
        /// loader and clears IsBusy. On confirmation it sends the selected code with the current
        /// Discounts and adopts the returned list.
        /// </summary>
        public async Task GetRemovePromoResponse()
        {
            try
            {
                Device.BeginInvokeOnMainThread(() => IsBusy = true);

                var removeConfirmed = await _dialogService.ShowMessage(AppResources.RemovePromoCode, AppResources.RemovePromoTitle, AppResources.Continue, AppResources.Cancel, null);

                if (!removeConfirmed)
                {
                    return;
                }
                
                Device.BeginInvokeOnMainThread(_loadingPageService.ShowLoadingPage);
                
                var selectedItemToRemove = SelectedItem.Code;

                var result = await _promoService.GetRemoveDiscountResponse(selectedItemToRemove, _userEmail, true, CultureInfo.CurrentCulture, Discounts);
               
                if (result != null)
                {
                    Discounts = result.Discounts;
                    // An empty or null returned list means no promo remains, so the active promo
                    // text and flags are reset.
                    if (Discounts == null || Discounts.Count == 0)
                    {
                        ResetActivePromoText();
                        PromoCodeToRemove = false;
                    }
                    _cartService.CurrentCart.SaveAppliedDiscount(Discounts);
                    // The applied list is cleared before refilling, so it mirrors exactly the
                    // codes the service returned.
                    AppliedDiscounts.Clear();
                    AppliedDiscounts.AddRange(result.AppliedPromoCodes, NotifyCollectionChangedAction.Add);
                    CollectionHeight = AppliedDiscounts.Count * _baseHeight;
                }
                // Runs even when the service returns null, so the totals reflect whatever the cart
                // now holds.
                UpdatePrices(_cartService.CurrentCart);
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "VerifyOrderPageViewModel::GetRemovePromoResponse", "Error" } });
            }
            finally
            {
                Device.BeginInvokeOnMainThread(_loadingPageService.HideLoadingPage);
                Device.BeginInvokeOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Only runs when the cart has a billing email and saved discounts. It re-sends those saved
        /// discounts so the service can recompute them for the current cart.
        /// </summary>
        public async Task GetRecalculateCartResponse()
        {
            try
            {
                if (_cartService.CurrentCart.BillTo.Email != null && _cartService.CurrentCart.Discounts != null)
                {
                    var result = await _promoService.GetRecalculateCartResponse(_userEmail, true, CultureInfo.CurrentCulture, _cartService.CurrentCart.Discounts);

                    if (result != null)
                    {
                        Discounts = result.Discounts;
                        // Adds without clearing. This relies on the list being freshly created in
                        // the constructor, where this method is called.
                        AppliedDiscounts.AddRange(result.AppliedPromoCodes, NotifyCollectionChangedAction.Add);
                        foreach (var discount in AppliedDiscounts)
                        {
                            // Only CreditBalance promos get HasBalance, which is the flag the
                            // balance button depends on.
                            if (discount.PromoCodeType == PromoCodeType.CreditBalance)
                            {
                                discount.HasBalance = true;
                            }
                            else
                            {
                                discount.HasBalance = false;
                            }
                        }
                        CollectionHeight = AppliedDiscounts.Count * _baseHeight;
                        _cartService.CurrentCart.SaveAppliedDiscount(Discounts);
                        UpdatePrices(_cartService.CurrentCart);

                    }
                }
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "VerifyOrderPageViewModel::GetRecalculateCartResponse", "Error" } });
            }
        }
        /// <summary>
        /// Asks the service for the selected code's balance, passing the current Discounts. Each
        /// returned key/value pair is shown as a dialog titled by the key.
        /// </summary>
        public async Task CheckBalanceResponse()
        {
            try
            {
                var promoCode = SelectedItem.Code;
                var result = await _promoService.GetBalanceResponse(promoCode, _userEmail, true, CultureInfo.CurrentCulture, Discounts);
                if (result != null)
                {
                    foreach (var checkBalanceMessage in result)
                    {
                        await _dialogService.ShowMessageBox(checkBalanceMessage.Value, checkBalanceMessage.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "VerifyOrderPageViewModel::CheckBalanceResponse", "Error" } });
            }
        }
        /// <summary>
        /// Applies the code typed by the user. Blank or whitespace input does nothing apart from
        /// showing and hiding the loader.
        /// </summary>
        public async Task GetDiscountResponse()
        {
            try
            {
                Device.BeginInvokeOnMainThread(() => IsBusy = true);
                Device.BeginInvokeOnMainThread(_loadingPageService.ShowLoadingPage);
                if (Discounts == null)
                {
                    Discounts = new List<DiscountModel>();
                }
                if (!string.IsNullOrWhiteSpace(PromoEnteredByUser))
                {
                    // Codes are upper-cased with invariant rules before sending, so "summer10" is
                    // sent as "SUMMER10" whatever the device culture.
                    PromoEnteredByUser = PromoEnteredByUser.ToUpperInvariant();
                    var result = await _promoService.GetDiscountResponse(PromoEnteredByUser, _userEmail, true, CultureInfo.CurrentCulture, Discounts);
                    if (result != null)
                    {
                        Discounts = result.Discounts;
                        _cartService.CurrentCart.PromoCodeApplied = true;
                        // The list is rebuilt from the response, and AppliedPromoDescription ends
                        // up holding the last returned promo's description.
                        AppliedDiscounts.Clear();
                        AppliedDiscounts.AddRange(result.AppliedPromoCodes, NotifyCollectionChangedAction.Add);
                        foreach (var discount in AppliedDiscounts)
                        {
                            if (discount.PromoCodeType == PromoCodeType.CreditBalance)
                            {
                                discount.HasBalance = true;
                            }
                            else
                            {
                                discount.HasBalance = false;
                            }
                            AppliedPromoDescription = discount.Description;
                        }
                        _cartService.CurrentCart.SaveAppliedDiscount(Discounts);
                        // The entry box is cleared only after a non-null response. When the
                        // response is null the typed code stays for another try.
                        PromoEnteredByUser = string.Empty;
                        if (_cartService.CurrentCart.Discounts.Count != 0)
                        {
                            PromoCodeToRemove = true;
                        }
                        // Not awaited, so the list height and prices update while the message
                        // dialogs are still open.
                        DisplayPromoMessage(result);
                        CollectionHeight = AppliedDiscounts.Count * _baseHeight;
                    }
                    UpdatePrices(_cartService.CurrentCart);
                    // Subscribes the cart's PropertyChanged handler again after every non-blank
                    // apply attempt.
                    _cartService.CurrentCart.PropertyChanged += ItemPropertyChanged;
                    _cartService.CurrentCart.KeyboardPrompted = true;
                }
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string> { { "VerifyOrderPageViewModel::GetPromoCode", "Error" } });
            }
            finally
            {
                Device.BeginInvokeOnMainThread(_loadingPageService.HideLoadingPage);
            }
            // This sits after the finally block, so IsBusy is cleared only when the method ends
            // normally.
            Device.BeginInvokeOnMainThread(() => IsBusy = false);
        }

        /// <summary>
        /// Disables the shared buttons and fetches the order by OrderId. It maps the numeric status
        /// onto OrderSubmissionStatus and uses that enum member's name as a resource key for
        /// numberView.
        /// </summary>
        public async Task GetOrderStatus()
        {
            try
            {
                if (AreButtonsEnabled)
                {
                    AreButtonsEnabled = false;
                }
                var result = await _orderService.GetDetailsForOrder(OrderId);
                if (result != null)
                {
                    var status = (Models.OrderSubmissionStatus)result.Order.Status;
                    numberView.OrderStatus = _translateExtension.GetResourceKey(status.ToString());
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string> { { "VerifyOrderPageViewModel::GetDetailsForOrder", "Error" } });
            }
            finally
            {
                // Re-enables the buttons whether or not the lookup succeeded.
                AreButtonsEnabled = true;
            }
        }

        /// <summary>
        /// Any cart property change triggers a full price refresh and a "summary" change
        /// notification.
        /// </summary>
        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdatePrices(_cartService.CurrentCart);
            OnPropertyChanged("summary");
        }

        /// <summary>
        /// Formats the live cart's amounts into _cartSummary and then publishes them. It also sets
        /// PromoCodeToRemove and HasShipping from the cart's discounts and fulfilment type.
        /// </summary>
        public void UpdatePrices(MobileCart cart)
        {
            _cartSummary.SubTotal = App.TenantContext.FormatPrice(cart.SubTotal);

            // A shipping cost of exactly zero shows the localized "free" text instead of a
            // formatted 0.
            if (_cartService.CurrentCart.ShippingCost == 0M)
            {
                _cartSummary.Shipping = AppResources.Free;
            }
            else
            {
                _cartSummary.Shipping = App.TenantContext.FormatPrice(cart.ShippingCost);
            }

            _cartSummary.Tax = App.TenantContext.FormatPrice(cart.Tax);
            _cartSummary.ShippingMethod = cart.ShippingMethodDescription;

            // Outside French tenant cultures, PercentPositivePattern 1 puts the percent sign
            // directly after the number, so 0.0825 becomes "8.25%". French cultures keep the
            // current culture's default pattern.
            if (!App.TenantContext.Culture.Name.Contains("fr"))
            {
                var p = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
                p.PercentPositivePattern = 1;
                _cartSummary.TaxRate = cart.TaxRate.ToString("P2", p);
            }
            else
            {
                _cartSummary.TaxRate = cart.TaxRate.ToString("P2");
            }
            // With no discounts, the cart's TotalDiscount is forced to zero so it cannot carry an
            // old amount. Otherwise the discount is shown negated, so 5.00 displays as the
            // formatted -5.00.
            if (_cartService.CurrentCart.Discounts == null ||
                (_cartService.CurrentCart.Discounts != null && _cartService.CurrentCart.Discounts.Count == 0))
            {
                PromoCodeToRemove = false;
                _cartSummary.PromoCode = string.Empty;
                _cartService.CurrentCart.TotalDiscount = 0.00M;
            }
            else
            {
                PromoCodeToRemove = true;
                _cartSummary.PromoCode = App.TenantContext.FormatPrice(_cartService.CurrentCart.TotalDiscount * -1);
            }
            _cartSummary.Total = App.TenantContext.FormatPrice(cart.Total);
            SetOrderInformationValues();
            // Only ship-to-home carts show the shipping rows.
            HasShipping = true;
            if (!_cartService.CurrentCart.IsShipToHome())
            {
                HasShipping = false;
            }
        }

        /// <summary>
        /// Publishes the formatted strings to the bound properties, raising one change notification
        /// each. TaxRateText is always cleared here rather than copied from _cartSummary.
        /// </summary>
        private void SetOrderInformationValues()
        {
            SubTotalText = _cartSummary.SubTotal;
            PromoCodeText = _cartSummary.PromoCode;
            TaxText = _cartSummary.Tax;
            TaxRateText = string.Empty;
            TotalText = _cartSummary.Total;
            ShippingText = _cartSummary.Shipping;
            ShippingMethodText = _cartSummary.ShippingMethod;
        }

        /// <summary>
        /// Replaces the contents in place, so views bound to the existing OrderItems instance keep
        /// their binding.
        /// </summary>
        public void UpdateOrderItems(IList<SummaryItem> orderItems)
        {
            OrderItems.Clear();
            OrderItems.AddRange(orderItems, NotifyCollectionChangedAction.Add);
        }

        /// <summary>
        /// Fills the summary from a placed order's serialized data instead of the live cart. If
        /// deserializing yields null, the method returns after only hiding promo entry.
        /// </summary>
        public void UpdatePrices(OrderViewModel order)
        {
            PromoEntryVisible = false; // Decision made not to show promo after order is placed
            var orderData = JALVIBEXOrderHelper.Deserialize(order.OrderData, OrderFormat.Unknown);

            if (orderData == null) return;

            // The displayed subtotal is the payment subtotal plus the discount. For example,
            // subtotal 20 with discount 5 shows 25, and the discount line then shows -5.
            _cartSummary.SubTotal = App.TenantContext.FormatPrice((decimal)orderData.OrderInformation.Payment.SubTotal + (decimal)orderData.OrderInformation.Payment.Discount);
            _cartSummary.Tax = App.TenantContext.FormatPrice((decimal)orderData.OrderInformation.Payment.Tax);
            // With zero discount, _cartSummary.PromoCode is left as it was.
            if (orderData.OrderInformation.Payment.Discount != 0)
            {
                _cartSummary.PromoCode = App.TenantContext.FormatPrice((decimal)orderData.OrderInformation.Payment.Discount * -1);
            }
            _cartSummary.Total = App.TenantContext.FormatPrice((decimal)orderData.OrderInformation.Payment.Total);

            if (!App.TenantContext.Culture.Name.Contains("fr"))
            {
                var p = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
                p.PercentPositivePattern = 1;
                _cartSummary.TaxRate = orderData.OrderInformation.Payment.TaxRate.ToString("P2", p);
            }
            else
            {
                _cartSummary.TaxRate = orderData.OrderInformation.Payment.TaxRate.ToString("P2");
            }

            // A pickup location that is not a number, or is 0, parses to 0 and is treated as a
            // shipped order. "1234" is treated as pickup and hides shipping.
            int.TryParse(orderData.OrderInformation.PickupLocation, out int pickupStore);
            if (pickupStore == 0)
            {

                _cartSummary.ShippingMethod = orderData.OrderInformation.ShippingDescription;
                ShippingMethodText = _cartSummary.ShippingMethod;
                if (orderData.OrderInformation.Payment.Shipping == 0)
                {
                    _cartSummary.Shipping = AppResources.Free;
                }
                else
                {
                    _cartSummary.Shipping = App.TenantContext.FormatPrice((decimal)orderData.OrderInformation.Payment.Shipping);
                }
                
                ShippingText = _cartSummary.Shipping;
                HasShipping = true;
            }
            else
            {
                HasShipping = false;
            }
            SetOrderInformationValues();
        }

        /// <summary>
        /// Called when the user picks a shipping option; it refreshes each row's estimated time for
        /// that option.
        /// </summary>
        public void ShippingTypeButtonClicked(ShippingCostAndTime shippingCostAndTime)
        {
            ChangeTheShippingOptionText(shippingCostAndTime);
        }

        /// <summary>
        /// Recomputes each row's estimate by its SKU, using the tenant culture name for formatting.
        /// </summary>
        private void ChangeTheShippingOptionText(ShippingCostAndTime shippingCostAndTime)
        {
            foreach (var item in OrderItems)
            {
                item.EstimatedTimeBodyText = shippingCostAndTime.GetEstimatedDateTime(item.ProductSku, App.TenantContext.Culture.Name);
            }
        }
    }
}
