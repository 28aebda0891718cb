using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.ViewModels;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.Order;
using Mobile.Services.Tenant;
using Bradetec.Libraries.Telemetry.Interfaces;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Models.Functions;
using Bradetec.Libraries.Common.Models.Product;
using Newtonsoft.Json;

namespace Mobile.Views
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class VerifyOrderPage : BasePage
	{
        public string WareHouseName { get; set; }
        /// <summary>
        /// Copied from the cart's OrderPaymentAuth in the constructor; when false on a ship-to-home
        /// cart, Place Order leads to PaymentPage and the shipping option controls are shown.
        /// </summary>
        public bool PaymentAuth { get; set; }

        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        private readonly IOrderDetailsService _orderDetailsService = App.Container.GetInstance<IOrderDetailsService>();
        private readonly IOrderUploadService orderUploadService = App.Container.GetInstance<IOrderUploadService>();
        private readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();

        // variables used to control the retry watch to confirm order placement and display confirmation page.
        private readonly int MaxRetries = 10;
        /// <summary>
        /// Milliseconds passed to Task.Delay between status checks; with MaxRetries at 10, the
        /// retries after the first check wait up to 10 × 2000 ms = 20 seconds in total.
        /// </summary>
        private readonly int RetryDelay = 2000;

        /// <summary>
        /// Binding context of OrderSummary; in confirmation mode it also carries the order id and
        /// the order number view.
        /// </summary>
        VerifyOrderPageViewModel vm = new VerifyOrderPageViewModel();
        /// <summary>
        /// Replaced inside SubmitOrder by the token source PlaceOrderClicked creates, so the upload
        /// and the status control's cancel share one token.
        /// </summary>
        CancellationTokenSource CancelUpload = new CancellationTokenSource();

        public VerifyOrderPage()
		{
            // Read before SetShippingInformation and DisplayPaymentDetails run, because both
            // branch on PaymentAuth.
            PaymentAuth = App.CartLandingPage.CurrentCart.OrderPaymentAuth;
            InitializeComponent ();
            vm = new VerifyOrderPageViewModel();
            // Must be set before SetShippingInformation, which subscribes the shipping button
            // event only when this context is a VerifyOrderPageViewModel.
            OrderSummary.BindingContext = vm;
            Title = AppResources.VerifyOrder;
            Helpers.ViewModel.SetupCartIcon(this, CartToolbarItem);
            CompleteWorkflow.BindingContext = new CommonViewModel();
            BindingContext = App.CartLandingPage.CurrentCart;
            SetShippingInformation();
            // Hidden by default; DisplayPaymentDetails shows it only for authorized ship-to-home
            // orders. It is async void, so the constructor continues without waiting for the
            // fetch.
            paymentView.IsVisible = false;
            DisplayPaymentDetails();

            // Set by PlaceOrderClicked just before it pushes a fresh VerifyOrderPage, so this
            // branch turns the new page into the confirmation view.
            if (App.CartLandingPage.CurrentCart.OrderVerified)
            {
                ContentPageHelper.SetBackButtonVisibility(false);
                orderNumber.OrderId = App.CartLandingPage.CurrentCart.StartOrderResult.OrderId;
                // .Result blocks the constructor until the preview photo task completes.
                orderNumber.CroppedThumbnailBytes = App.CartLandingPage.GetPreviewPhoto().Result;
                orderNumber.BindingContext = orderNumber;
                vm.OrderId = App.CartLandingPage.CurrentCart.StartOrderResult.OrderId;
                vm.numberView = orderNumber;
                vm.PromoEntryVisible = false;
                vm.numberView.OrderStatus = AppResources.Submitted;
                orderNumber.IsVisible = true;
                OrderSummaryHeading.FontSize = 15;
                shippingOptionsControls.IsVisible = false;
                _cartService.CurrentCart.KeyboardPrompted = false;
                CompleteWorkflow.IsVisible = true;
                EditForPickUp.IsVisible = false;
                Title = AppResources.OrderConfirm;

                var listOfSkus = new List<string>();
                var currentCart = _cartService.CurrentCart;

                // Gathers SKUs across every product type the tenant defines. For example, two
                // types holding items A, B and C produce the SkuList "A,B,C".
                foreach (ProductType type in App.TenantContext.GetProductTypes())
                {
                    listOfSkus.AddRange(currentCart.GetItemsOfType(type.Name).Select(x => x.Product.Sku));
                }

                _telemetryService.TrackEvent("OrderCompletion", new Dictionary<string, string>
                {
                    { "Method", "VerifyOrderPage:VerifyOrderPage" },
                    { "SkuList",   string.Join(",", listOfSkus) },
                    { "SubTotal",  $"{currentCart.SubTotal}" },
                    { "ShippingCost",  $"{currentCart.ShippingCost}" },
                    { "TaxRate",  $"{currentCart.TaxRate}" },
                    { "TotalTaxes",  $"{currentCart.Tax}" },
                    { "GrandTotal",  $"{currentCart.Total}" }
                });

                // Runs after the telemetry event, which reads totals from the cart that this call
                // empties.
                ClearCart();
            }
        }

        void ClearCart()
        {
            // The clear is dispatched to the main thread rather than run directly.
            Device.BeginInvokeOnMainThread(() => _cartService.Clear());
        }

        async void DisplayPaymentDetails()
        {
            if (PaymentAuth && App.CartLandingPage.CurrentCart.IsShipToHome())
            {
                paymentView.IsVisible = true;
                SetActivityIndicator(true);
                var orderId = App.CartLandingPage.CurrentCart.StartOrderResult.OrderId;
                // The lookup runs on a background task while the spinner shows. A null result
                // hides the payment view, and blank payment data leaves it visible without setting
                // its context.
                var details = await Task.Run(() => _orderDetailsService.GetPaymentDetailsForOrder(orderId));
                if (details != null) GetPaymentDetails(details.Order.PaymentData);
                else paymentView.IsVisible = false;
                SetActivityIndicator(false);
            }
        }

        // this is where the upload process starts and ends
        async void PlaceOrderClicked(object sender, EventArgs e)
        {
            if (!(sender is Button)) return;
            var verifyOrderButton = (Button)sender;
            // Detaching the handler blocks re-entry while this run is in progress. Every exit path
            // re-attaches it, either on the multi-tap check below or in the finally block.
            verifyOrderButton.Clicked -= PlaceOrderClicked;
            if (await MultiTapHandler.IsMultiButtonTap()) { verifyOrderButton.Clicked += PlaceOrderClicked; return; }

            try
            {
                SetActivityIndicator(true);
                ContentPageHelper.SetBackButtonVisibility(false);

                // edge case; if the client has the view loaded and hits the back key, then hits the button, we need to ensure they are on the carts page before proceeding.  
                var navStack = Navigation.NavigationStack;
                // If another page is now on top, this returns inside the try, so the finally block
                // still restores the button and the spinner.
                if (navStack[navStack.Count - 1].GetType() != typeof(VerifyOrderPage)) return;

                CartToolbarItem.IsEnabled = false;
                // The cart toolbar item is disabled and blanked during submission. The
                // consent-decline and upload-cancel paths re-enable it, and OnAppearing re-enables
                // it too.
                CartToolbarItem.Icon = (FileImageSource)string.Empty;
                CartToolbarItem.Text = string.Empty;

                if (App.CartLandingPage.CurrentCart.IsEmpty())
                {
                    // Caught by the catch below, which only records telemetry; no message is shown
                    // to the user.
                    throw new Exception("Empty cart!");
                }

                if (await HasInternet() == false)
                {
                    return;
                }

                // A ship-to-home cart without payment authorization goes to PaymentPage first. The
                // back button is shown again because the user leaves this page.
                if (_cartService.CurrentCart.IsShipToHome() && !PaymentAuth)
                {
                    ContentPageHelper.SetBackButtonVisibility(true);
                    await Navigation.PushAsync(new PaymentPage());
                    return;
                }

                // first step, process through upload processor
                MobileOrder mobileOrder = await orderUploadService.Process(App.CartLandingPage.CurrentCart);

                // A null order means the upload processor could not prepare the order; the user is
                // told, and nothing is submitted.
                if (mobileOrder == null)
                {
                    await DisplayAlert(AppResources.UploadIncompleteTitle,
                               AppResources.UploadIncompleteBody,
                               AppResources.OK);
                    return;
                }

                // second step, if the client has user gen uploads, confirm uploads with an Alert, only continue on OK
                double uploadSize = orderUploadService.GetTotalUploadMB(mobileOrder);
                // Consent is asked only when there are uploads and vm.AreButtonsEnabled is true;
                // otherwise submission proceeds without a prompt.
                if (uploadSize > 0)
                {
                    if (vm.AreButtonsEnabled)
                    {
                        // display a copyright prompt before continuing
                        string copyright = GetCopyrightStatement();

                        var alertBody = copyright + Environment.NewLine + Environment.NewLine + AppResources.UploadsTotal + " " + uploadSize.ToString("F2") + " " + AppResources.MegabytesUnit;

                        var agree = await _dialogService.ShowCopyrightMessage(AppResources.CopyrightStatementTitle,
                            alertBody,
                            AppResources.Proceed,
                            AppResources.Cancel);

                        // Declining leaves the order unsubmitted and re-enables the cart toolbar
                        // item.
                        if (!agree)
                        {
                            CartToolbarItem.IsEnabled = true;
                            return;
                        }

                        orderUploadService.UpdateJALVIBEXOrderStatusForUpload(mobileOrder.JalvibexOrder, _cartService.CurrentCart);
                    }
                }

                // third step, attempt to upload and submit the order.  provide a cancel and retry option
                CancellationTokenSource cancelUpload = new CancellationTokenSource();
                orderUploadService.PhotosUploaded.Clear();
                orderUploadService.UploadedTemplatesCount = 0;
                orderUploadService.UploadedTemplatesSize = 0;

                // Each retry resubmits the same mobileOrder with the same token source. A cancel
                // from the status control ends the loop without a prompt, and choosing Cancel on
                // the alert also ends it.
                while (await SubmitOrder(mobileOrder, uploadSize, cancelUpload) == false)
                {
                    if (cancelUpload.IsCancellationRequested)
                    {
                        CartToolbarItem.IsEnabled = true;
                        return;
                    }

                    if (!await DisplayAlert(AppResources.UploadIncompleteTitle,
                                           AppResources.UploadIncompleteBody,
                                           AppResources.Retry,
                                           AppResources.Cancel))
                    {
                        return;
                    }
                }

                // Only pickup orders update their fulfillment details after a successful submit.
                if (!App.CartLandingPage.CurrentCart.IsShipToHome())
                {
                    await _cartService.UpdateFulfillmentDetails();
                }

                // Must be set before the push so the new page's constructor enters its
                // confirmation branch.
                App.CartLandingPage.CurrentCart.OrderVerified = true;
                await Navigation.PushAsync(new VerifyOrderPage());
                _cartService.ClearSummaryItemsInstance();
            }
            catch (Exception ex)
            {
                // Failures are only recorded to telemetry; the finally block then restores the
                // page.
                await _telemetryService.TrackError(ex, new Dictionary<string, string>()
                {
                    { "Method", nameof(PlaceOrderClicked) },
                    { "ClientId",  $"{App.InstallId}" }
                });
            }
            finally
            {
                verifyOrderButton.Clicked += PlaceOrderClicked;
                HideUploadStatus();
                SetActivityIndicator(false);
                // ToolbarItems.First() throws if the page has no toolbar items.
                ContentPageHelper.UpdateToolBarBadge(this, ToolbarItems.First());
            }
        }

        /// <summary>
        /// Only Cosus and Cosca return statement text; every other code returns an empty string.
        /// </summary>
        private string GetCopyrightStatement()
        {
            switch (App.TenantContext.Code)
            {
                case RetailerCode.Cosus:
                    return AppResources.CopyrightStatementBody;
                case RetailerCode.Cosca:
                    return AppResources.CopyrightStatementBodyCA;
                case RetailerCode.Cosuk:
                    return string.Empty;
                case RetailerCode.Picus:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        // retries up to MaxRetries times while the order status is still NotProcessed
        async Task NavigateToOrderConfirmationPage(int retry, int delay)
        {
            // Polls order details recursively. Starting with retry 0, a NotProcessed status
            // triggers another call with retry + 1 after RetryDelay, up to MaxRetries, so there
            // are at most 11 fetches. A null PreviewPath shows a new VerifyOrderPage instead of
            // the order page.
            var currentOrderDetails = new OrderDetails() { OrderId = App.CartLandingPage.CurrentCart.StartOrderResult.OrderId };
            var selectedOrder = new OrderViewModel(currentOrderDetails);
            await Task.Delay(delay);
            await selectedOrder.GetDetailsForOrder();

            if (selectedOrder.PreviewPath == null)
            {
                await Navigation.PushAsync(new VerifyOrderPage());
            }
            else
            {
                if(selectedOrder.OrderStatus == (int)OrderSubmissionStatus.NotProcessed && retry < MaxRetries)
                {
                    // The pre-increment passes the next count; once it reaches MaxRetries, the
                    // else branch runs even if the order is still NotProcessed.
                    await NavigateToOrderConfirmationPage(++retry, RetryDelay);
                }
                else
                {
                    selectedOrder.OrderStatus = 2; // setting the status to complete for the order page after cart reset
                    selectedOrder.Title = AppResources.OrderConfirm;
                    await Navigation.PushAsync(new OrderPage(selectedOrder, true, false));
                    ClearCart();
                }
            }
        }

        /// <summary>
        /// Any state other than NetworkAccess.Internet, including ConstrainedInternet and Local,
        /// shows the no-network alert and returns false.
        /// </summary>
        async Task<bool> HasInternet()
        {
            var networkAccess = Connectivity.NetworkAccess;

            if (networkAccess != NetworkAccess.Internet)
            {
                await DisplayAlert(AppResources.NoNetworkTitle,
                       AppResources.NoNetworkMessage,
                       AppResources.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false for no network, a missing StartOrderResult (which logs an event), or an
        /// exception; the caller's retry loop handles all three alike.
        /// </summary>
        async Task<bool> SubmitOrder(MobileOrder mobileOrder, double uploadSize, CancellationTokenSource cancelToken)
        {
            if (!await HasInternet())
            {
                return false;
            }

            if (App.CartLandingPage.CurrentCart.StartOrderResult == null)
            {
                await _telemetryService.TrackEvent(nameof(VerifyOrderPage), new Dictionary<string, string>()
                {
                    { "Method", "SubmitOrder" },
                    { "ClientId",  $"{App.InstallId}" }
                });
                return false;
            }

            try
            {
                // Assigned before DisplayUploadStatus so the status control receives this same
                // token source.
                CancelUpload = cancelToken;
                DisplayUploadStatus(uploadSize);
                return await orderUploadService.Submit(mobileOrder, CancelUpload.Token);
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string>()
                {
                    { "Method", nameof(SubmitOrder) },
                    { "ClientId",  $"{App.InstallId}" }
                });
            }
            return false;
        }

        async void EditClicked(object sender, EventArgs e)
        {
            if (await MultiTapHandler.IsMultiButtonTap()) return;
            // Disabled to stop repeated pops; OnAppearing re-enables it when the user returns.
            EditForPickUp.IsEnabled = false;
            if (App.CartLandingPage.CurrentCart.IsShipToHome()) await App.PopToPage(typeof(ShipToHomePage));
            else await App.PopToPage(typeof(ShippingOptionsPage));
        }

        /// <summary>
        /// Switches between the page content and the busy overlay, graying the background while
        /// busy.
        /// </summary>
        private void SetActivityIndicator(bool isBusy)
        {
            PageStack.IsVisible = !isBusy;
            frameLayerIndicator.IsVisible = isBusy;
            frameLayerIndicator.IsRunning = isBusy;
            frameLayer.IsVisible = isBusy;
            frameLabel.IsVisible = isBusy;
            BackgroundColor = isBusy ? Color.Gray : Color.White;
        }

        void Continue_Clicked(object sender, EventArgs e)
        {
            // Uses the app-wide navigation rather than this page's Navigation property.
            App.MainNavgation.PushAsync(new PaymentPage());
        }

        void DisplayUploadStatus(double totalMB)
        {
            UploadStatusCtrl.IsVisible = true;
            // Passing CancelUpload lets a cancel in the status control stop the running upload,
            // which the retry loop then sees as IsCancellationRequested.
            UploadStatusCtrl.StartUploadStatusWatch(totalMB, false, CancelUpload);
        }

        void HideUploadStatus()
        {
            UploadStatusCtrl.IsVisible = false;
            UploadStatusCtrl.StopUploadStatusWatch();
        }

        void GetPaymentDetails(string paymentData)
        {
            if (string.IsNullOrWhiteSpace(paymentData))
            {
                return;
            }

            // The JSON is deserialized straight into PaymentTransactionDetails and bound to the
            // payment view.
            var payment = JsonConvert.DeserializeObject<Models.PaymentTransactionDetails>(paymentData);
            paymentView.BindingContext = payment;
        }

        void SetShippingInformation()
        {
            if (_cartService.CurrentCart.IsShipToHome())
            {
                WarehouseInfo.Text = AppResources.ShippingAddress;
                MemberInfoStack.IsVisible = false;

                if (!PaymentAuth)
                {
                    // Unauthorized ship-to-home carts get the shipping choice buttons, and Place
                    // Order reads as Continue.
                    shippingOptions.BindingContext = _cartService.CurrentCart;
                    shippingOptions.SetupButtons();
                    shippingOptionsControls.IsVisible = true;
                    PlaceOrderButton.Text = AppResources.Continue;
                }
                if (OrderSummary.BindingContext is VerifyOrderPageViewModel)
                {
                    // handle for state of Verify order page to refresh price when the shipping button is clicked
                    shippingOptions.ShippingOptionButtonClicked += (OrderSummary.BindingContext as VerifyOrderPageViewModel).ShippingTypeButtonClicked;
                }
               
            }
            else
            {
                WarehouseInfo.Text = AppResources.PickUpLocation;                
                // Pickup layout moves the address block to grid row 2 with top spacing.
                Grid.SetRow(ShippingAddressStack, 2);
                ShippingAddressStack.Margin = new Thickness(0, 20, 0, 0);
                shippingOptionsControls.IsVisible = false;
            }

            // Billing text is set for both shipping modes.
            BillingInformation.Text = _cartService.CurrentCart.BillToSummary;
        }

        // Added to prevent users from backing out of the view 
        bool ShouldPopToRoot()
        {
            // Pops to root when the cart is empty or the order is already verified; otherwise
            // normal back navigation applies.
            if (_cartService.TotalItemsInCart() <= 0) return true;
            else if (App.CartLandingPage.CurrentCart.OrderVerified) return true;

            // order has not been submitted and there are items in the cart.
            return false;
        }

        protected override bool OnBackButtonPressed()
        {
            if (ShouldPopToRoot())
            {
                App.MainNavgation.PopToRootAsync();
                // Returning true consumes the back press; the pop to root is started without
                // awaiting it.
                return true;
            }
            else
                return base.OnBackButtonPressed();
        }

        // Added to ensure summary items are cleared.  Forcing a reload
        protected override void OnDisappearing()
        {
            // Clearing the summary items here forces them to be rebuilt the next time a summary is
            // shown.
            _cartService.ClearSummaryItemsInstance();
            base.OnDisappearing();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            EditForPickUp.IsEnabled = true;
            CartToolbarItem.IsEnabled = true;
            // The promo flag is refreshed from settings on each appearance.
            _cartService.CurrentCart.PromoActive = Mobile.Helpers.Settings.ServicesPromoEngine;
        }
    }
}
