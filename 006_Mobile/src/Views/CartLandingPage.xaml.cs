/*
 * Shows the shopping cart and keeps its list, totals, toolbar badge and empty-cart state in line
 * with the cart service. The constructor binds a view model, fills the list and subscribes
 * UpdateCartCount to the current cart's count-changed event, so cart edits flow back into the
 * page. OnAppearing refreshes prices, totals and themes, then reloads the list. The back button is
 * blocked while the cart service is locked or the layout is disabled. SetGlobalQuantity pauses the
 * count subscription while it rewrites many prints at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Localization;
using Bradetec.Libraries.TemplateRender;
using Mobile.Helpers;
using Mobile.Interfaces;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.ViewModels;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartLandingPage : BasePage
    {
        /// <summary>
        /// Resolved from the app container when the page is constructed.
        /// </summary>
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        public readonly ILoadingPageService LoadingPageService = DependencyService.Get<ILoadingPageService>();
        /// <summary>
        /// Created in the constructor, so CurrentCart and the other members that read it rely on
        /// construction having finished.
        /// </summary>
        private CartLandingPageViewModel _viewmodel = null;
        public CollectionView CartCollection
        {
            get
            {
                return ProductsCollectionView;
            }
        }

        public MobileCart CurrentCart
        {
            get
            {
                return _viewmodel.CurrentCart;
            }
        }

        public StackLayout CartLayout
        {
            get
            {
                return CartStackLayout;
            }
        }
        private bool _layoutDisabled = false;
        public bool AllowAppearing = true;

        /// <summary>
        /// The event subscription comes last, after the list is filled, so UpdateCartCount only
        /// runs once the page's controls are set up.
        /// </summary>
        public CartLandingPage()
        {
            InitializeComponent();
            ViewModel.SetupCartIcon(this, CartToolbarItem);
            _viewmodel = new CartLandingPageViewModel(Navigation);
            BindingContext = _viewmodel;
            RefreshProducts();
            SetEventHandlers(true);
        }

        /// <summary>
        /// Drops the cart event subscription when the page is garbage collected.
        /// </summary>
        ~CartLandingPage()
        {
            SetEventHandlers(false);
        }

        /// <summary>
        /// Setting the same BindingContext again raises no change, so it is cleared first to make
        /// every binding read the view model again.
        /// </summary>
        public void ResetBinding()
        {
            BindingContext = null;
            BindingContext = _viewmodel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Started on the thread pool and not awaited, so the steps below do not wait for the
            // deleted-photo check.
            Task.Run(async () => await _viewmodel.CheckForDeletedPhotosOnPageAppearing());
            _cartService.ResetRegionalPriceDetails();
            _cartService.RefreshTotals();
            _viewmodel.VerifyIfCartItemsHaveValidThemes();
            // When the view model reports no network and the device has anything but full internet
            // access, an alert is shown and the refresh below is skipped; AllowAppearing then
            // keeps its value.
            if (_viewmodel.IsNoNetworkAvailable)
            {
                switch (Connectivity.NetworkAccess)
                {
                    case NetworkAccess.Unknown:
                    case NetworkAccess.ConstrainedInternet:
                    case NetworkAccess.Local:
                    case NetworkAccess.None:
                        DisplayAlert(AppResources.NoNetworkTitle, AppResources.NoNetworkMessage, AppResources.OK);
                        return;
                    default:
                        break;
                }

            }
            // A false AllowAppearing suppresses exactly one refresh and is then set back to true
            // for the next appearance.
            if (AllowAppearing)
            {
                CartStackLayout.IsEnabled = true;
                _viewmodel.PageDisplayed = true;
                SetupCartIsEmptyPage(CurrentCart.TotalItemsInCart == 0);
                RefreshProducts();
                ContinueShoppingButton.IsEnabled = true;
            }
            else
            {
                AllowAppearing = true;
                _viewmodel.PageDisplayed = true;
            }
    
        }

        protected override void OnDisappearing()
        {
            _viewmodel.PageDisplayed = false;
#pragma warning disable CS0618 // Type or member is obsolete
            base.OnDisappearing();
#pragma warning restore CS0618 // Type or member is obsolete
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the press, so the user cannot leave while the cart service
            // is locked or the layout is disabled.
            if (_cartService.IsLocked())
            {
                return true;  
            }
    
            if (_layoutDisabled)
            {
                return true;  
            }

            // An empty cart sends the user straight to the root page instead of the previous one.
            if (CurrentCart.TotalItemsInCart <= 0)
            {
                _viewmodel.NavigationTelemetry("CartLandingPage::OnBackButtonPressed", typeof(AppLandingPage));
                Navigation.PopToRootAsync();
                return true;
            }
            // Logs the page just below the top of the main navigation stack as the destination, so
            // the stack needs at least two pages here.
            _viewmodel.NavigationTelemetry("CartLandingPage::OnBackButtonPressed", App.MainNavgation.NavigationStack[App.MainNavgation.NavigationStack.Count - 2].GetType());
            return base.OnBackButtonPressed();
        }

        public override bool OnNavigationBackButtonPressed()
        {
            // Goes to the base back handling directly, skipping the lock and layout checks above.
            return base.OnBackButtonPressed();
        }

        private async Task CheckoutButton_Clicked(object sender, EventArgs e)
        {
            if (await MultiTapHandler.IsMultiButtonTap())
                return;
            await Navigation.PushAsync(new ShippingOptionsPage());
        }

        private async void EmptyCartClicked(object sender, EventArgs e)
        {
            if (await MultiTapHandler.IsMultiButtonTap()) return;
            var result = await DisplayAlert(AppResources.EmptyCartAlertHeading, AppResources.EmptyCartAlertBody, AppResources.OK, AppResources.Cancel);
            if (result == false)
            {
                return;
            }    
            // The dialog result is true at this point, so the empty-cart layout is shown.
            _viewmodel.ClearCart();
            SetupCartIsEmptyPage(result);
            Device.BeginInvokeOnMainThread(() => UpdateCartCount());
        }

        /// <summary>
        /// Async void because it is the handler for the cart's count-changed event.
        /// </summary>
        public async void UpdateCartCount()
        {
            _cartService.RefreshTotals();

            // Completes as soon as the text update is posted to the main thread.
            await UpdateCartAccessibility();

            ContentPageHelper.UpdateToolBarBadge(this, ToolbarItems.First());
            if (CurrentCart.TotalItemsInCart == 0)
            {
                Device.BeginInvokeOnMainThread(()=> SetupCartIsEmptyPage(true));
            }
            else if (App.MainNavgation.NavigationStack.Last() is CartLandingPage)
            {
                // With items left and this page on top of the stack, the loading overlay is shown
                // for about 200 ms; the hide is queued on the thread pool and then marshalled back
                // to the main thread.
                Device.BeginInvokeOnMainThread(LoadingPageService.ShowLoadingPage);
                await Task.Delay(200);
                ThreadPool.QueueUserWorkItem(o =>
                {
                    Device.BeginInvokeOnMainThread(LoadingPageService.HideLoadingPage);
                });
            }
        }

        private void RefreshProducts()
        {
            // A new template selector and the service's cell list are set on every refresh.
            CartCollection.ItemTemplate = new DataTemplateSelectors.CartDataTemplateSelector();
            CartCollection.ItemsSource = _cartService.CartCells;
            _viewmodel.IsBusy = false;
            int itemCount = _viewmodel.GetPhotobookItemCount();
            bool itemDeleted = false;
            if (itemCount > 0)
            {
                var nativePagesService = DependencyService.Get<INativePages>();
                var photobookItems = _viewmodel.GetPhotobookItems();
                foreach (var printItem in photobookItems)
                {
                    var multipagePrint = printItem as MobileMultipagePrint;
                    if (multipagePrint != null)
                    {
                        int photobookId = -1;
                        // The template name is read as the native photobook id.
                        int.TryParse(multipagePrint.Template.Name, out photobookId);
                        if (photobookId != -1)
                        {
                            // A cart item whose photobook was deleted on the device is removed
                            // from the cart.
                            if (nativePagesService.IsPhotobookDeleted(photobookId))
                            {
                                _cartService.RemoveSingleItem(printItem);
                                itemDeleted = true;
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// true shows the empty message and Shop Now button and hides the price, Checkout and
        /// Continue Shopping controls; false does the reverse.
        /// </summary>
        public void SetupCartIsEmptyPage(bool value)
        {
            TotalPrice.IsVisible = !value;
            CheckoutButton.IsVisible = !value;
            ContinueShoppingButton.IsVisible = !value;
            CartIsEmpty.IsVisible = value;
            ShopNowButton.IsVisible = value;
        }

        public void SetEventHandlers(bool setEvent)
        {
            // With no service or no current cart there is nothing to subscribe to.
            if (_cartService == null)
                return;
            if (_cartService.CurrentCart == null)
                return;

            if (setEvent == true)
            {
                // Removing the handler before adding it keeps at most one subscription, so
                // repeated calls never make UpdateCartCount run twice per change.
                SetEventHandlers(false);
                _cartService.CurrentCart.OnCartCountChanged += UpdateCartCount;
            }
            else
            {
                _cartService.CurrentCart.OnCartCountChanged -= UpdateCartCount;
            }
        }

        /// <summary>
        /// Unsubscribing first stops each add or remove below from starting its own count update;
        /// the handler is added again after the single UpdateTotals call at the end.
        /// </summary>
        internal async Task SetGlobalQuantity(Product p, int qty)
        {
            // Get number of prints of the same product entry
            SetEventHandlers(false);
            if (qty > 0)
            {
                var usePrints = _viewmodel.GetPrintItems().Where(v => v.Product.Id == p.Id);
                var printsWithDistinctPhotos = _viewmodel.GetPrintItems().Distinct(new MobilePrint.PhotoComparer());
                // If the cart holds more distinct photos than prints of this product, some photos
                // have no print in this size; for example, photos A, B and C with only A and B in
                // this size give 3 against 2, so a print of C is built with product p and added.
                if (printsWithDistinctPhotos.Count() != usePrints.Count())
                {
                    var missingPrintForCurrentSize = printsWithDistinctPhotos.Except(usePrints, new MobilePrint.PhotoComparer());
                    List<MobilePrint> missingPrintItems = new List<MobilePrint>();
                    foreach (var print in missingPrintForCurrentSize)
                    {
                        var item = await ViewModel.SetupTemplate(print.FirstPhoto, p, true, true);
                        missingPrintItems.Add(item);
                    }
                    await _cartService.AddPrintsToCart(missingPrintItems);
                }
                // Read again after the additions, so the new prints also receive the quantity.
                usePrints = _viewmodel.GetPrintItems().Where(v => v.Product.Id == p.Id);
                foreach (MobilePrint mp in usePrints)
                {
                    mp.RelativeQuantity = qty;
                    mp.PreviousQuantity = $"{qty}";
                }

            }
            else if (qty == 0)
            {
                CurrentCart.RemoveAllPrintsBySku(p);
                // If removing this size left nothing, the whole cart is cleared; otherwise the
                // distinct products still in the cart are passed to the global size removal.
                if (_cartService.CurrentCart.GetAllItems().Count() == 0)
                {
                    _cartService.CurrentCart.Clear();
                }
                else
                {
                    // Reads the print items through the binding context of App.CartLandingPage
                    // rather than this page's own view model.
                    var products = ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).GetPrintItems().Select(v => v.Product).Distinct(new Product.ProductComparer()).ToList();
                    await _cartService.PerformGlobalSizeRemove(products, true);
                }
            }
            UpdateTotals();
            SetEventHandlers(true);
        }

        public void UpdateTotals()
        {
            _viewmodel.UpdateTotals();
            // UpdateCartCount is async void, so this returns before the badge and overlay updates
            // finish.
            UpdateCartCount();
        }

        public Task<byte[]> GetPreviewPhoto()
        {
            return CurrentCart.GetPreviewPhoto();
        }

        public async Task<bool> DisplayConfirmationAlert (string title, string body, string accept, string cancel)
        {
            return await DisplayAlert(title, body, accept, cancel);

        }
        public void SetLayoutActive(bool isActive)
        {
            // Also read by OnBackButtonPressed, so an inactive layout blocks the back button as
            // well.
            _layoutDisabled = !isActive;
            CartStackLayout.IsEnabled = isActive;
            // The toolbar cart button is switched only when its binding context is a
            // CommonViewModel.
            if (CartToolbarItem.BindingContext is CommonViewModel)
            {
                CommonViewModel viewModel = CartToolbarItem.BindingContext as CommonViewModel;
                viewModel.CartBtnEnabled = isActive;
            }
        }

        private async Task UpdateCartAccessibility()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                ToolbarItems.First().Text = ContentPageHelper.CartAccessibility();
            });
        }

        private void CheckoutButton_Clicked_1(object sender, EventArgs e)
        {
            // Turns the button off and on again and then sets its text color to white.
            CheckoutButton.IsEnabled = false;
            CheckoutButton.IsEnabled = true;
#pragma warning disable CS0618 // Type or member is obsolete
            CheckoutButton.TextColor = Color.White;
#pragma warning restore CS0618 // Type or member is obsolete
        }


    }
}
