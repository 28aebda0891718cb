/*
 * Lets the user change the print sizes for all prints in the cart at once through a popup.
 * Clicking the global size button records the distinct print products now in the cart and opens a
 * ChangeSizeView preloaded with them, while the cart page layout is disabled. When the user
 * completes the dialog, the handler checks the choices against that record and asks for
 * confirmation if any earlier size was deselected. It then shows a loading page, closes the popup
 * and queues the cart update. The update runs on the main thread and finally hides the loading
 * page and re-enables the layout.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmHelpers;

using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry.Interfaces;

using Mobile.Controls;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GlobalPrintAddRemoveCellView : ContentView
    {
        private readonly ICartService _cartService;
        private readonly ITelemetryService _telemetryService;
        private ILoadingPageService _loadingPageService;
        private ChangeSizeView _changeSizeView;

        /// <summary>
        /// The print whose sizes are being edited.
        /// </summary>
        private MobilePrint _printAddingSizesFor { get; set; }
        /// <summary>
        /// Cleared when the dialog opens and again in UpdatePrints.
        /// </summary>
        private bool _printUpdatesDone { get; set; }
        /// <summary>
        /// The update in ChangeSizeHandler is queued only while this is true; it is set to true
        /// each time the dialog opens.
        /// </summary>
        private bool _globalSizeChanges { get; set; } = true;
        /// <summary>
        /// Distinct print products in the cart when the dialog opened, used to detect removed
        /// sizes. The query is not materialized, so each enumeration runs GetPrintItems again.
        /// </summary>
        private IEnumerable<Product> _printSizesBeforeAddRemove { get; set; }

        public GlobalPrintAddRemoveCellView()
        {
            _cartService = App.Container.GetInstance<ICartService>();
            _telemetryService = App.Container.GetInstance<ITelemetryService>();
            InitializeComponent();
            _loadingPageService = App.CartLandingPage.LoadingPageService;
        }

        void GlobalSizeButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Unlock in the finally block also runs on the early return below and on any
                // exception.
                _cartService.Lock();

                var btn = sender as Xamarin.Forms.Button;

                _printSizesBeforeAddRemove = ((Mobile.ViewModels.CartLandingPageViewModel)App.CartLandingPage.BindingContext)
                                                .GetPrintItems()
                                                .Select(v => v.Product)
                                                .Distinct(new Product.ProductComparer());

                Bradetec.Libraries.Common.Models.Product.ProductType printType = null;


                // Use the type of the first print already in the cart; with none, fall back to the
                // tenant's first print product, and return without a dialog if the tenant has
                // none.
                if (_printSizesBeforeAddRemove.Any())
                {
                    printType = _printSizesBeforeAddRemove.First().Type;
                }
                else
                {
                    //Update Global Size Buttons to default print product
                    var prod = App.TenantContext.Products.Find(p => p.IsType(ProductType.Print));
                    if (prod == null)
                        return;

                    printType = prod.Type;
                }

                SetWorkingProductToDefaultPrint();

                _changeSizeView = new ChangeSizeView();

                Helpers.ViewModel.LoadSize(_changeSizeView, printType, _printSizesBeforeAddRemove, true);

                // CancelOnPageOverlayTouch is false, so tapping outside the popup does not cancel
                // it.
                var bubble = new JALVIBEXBubblePopup(null, false)
                {
                    Content = _changeSizeView,
                    WidthRequest = 350,
                    HeightRequest = 420,
                    OutlineRadius = 3,
                    OutlineColor = Color.FromHex("D9D9D9"),
                    OutlineWidth = 1,
                    HasShadow = true,
                    Margin = new Thickness(12, 0, 12, 0),
                    CancelOnPageOverlayTouch = false
                };

                _globalSizeChanges = true;

                // These subscriptions are removed in DisposeChangeSizeDialog, and the completion
                // handler also removes itself.
                _changeSizeView.OnChangeSizeComplete += ChangeSizeHandler;
                bubble.Cancelled += ChangeSizeCancelled;
                _changeSizeView.owner = bubble;

                _printUpdatesDone = false;

                // Re-enabled by DisposeChangeSizeDialog and UpdatePrints.
                App.CartLandingPage.SetLayoutActive(false);
                bubble.IsVisible = true;

            }
            catch (Exception ex)
            {
                // Errors are logged with a method tag and the install id, and are not rethrown.
                _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Method", "CartSectionPrintView::GlobalSizeButton_Clicked" }, { "ClientId", $"{App.InstallId}" } });
            }
            finally
            {
                _cartService.Unlock();
            }
        }

        private void SetWorkingProductToDefaultPrint()
        {
            var prods = App.TenantContext.GetProducts(ProductType.Print);
            if (prods != null && prods.Count > 0)
            {
                App.WorkingProduct = prods[0];
            }
        }

        async Task ChangeSizeHandler(object sender, EventArgs e)
        {
            // Unsubscribe first so that a repeated completion event does not run this handler
            // again.
            _changeSizeView.OnChangeSizeComplete -= ChangeSizeHandler;

            if (!(sender is ChangeSizeView))
            {
                return;
            }

            var view = sender as ChangeSizeView;
            var selections = view.SelectedProducts;
            var hasRemoves = CheckIfAnySizesRemoved(selections);

            var doRemoves = true;
            if (hasRemoves)
            {
                // The user's answer decides doRemoves; when nothing was deselected, doRemoves
                // stays true.
                doRemoves = await ((Mobile.ViewModels.CartLandingPageViewModel)App.CartLandingPage.BindingContext).DisplayConfirmRemoveItemMessage();
            }

            // Hidden again in UpdatePrints after the cart update.
            _loadingPageService.ShowLoadingPage();

            DisposeChangeSizeDialog();

            await Task.Delay(1);

            if (_globalSizeChanges)
            {
                // Queued on a pool thread, but PerformChangeGlobalSize posts all its work back to
                // the main thread.
                ThreadPool.QueueUserWorkItem(o => PerformChangeGlobalSize(selections, doRemoves));
            }
        }

        private void ChangeSizeCancelled(object sender, EventArgs e)
        {
            // Cancelled can fire after a completion that has already closed the dialog, so close
            // it here only if the view was not completed.
            if (!_changeSizeView.WasCompleted)
            {
                DisposeChangeSizeDialog();
            }
        }

        private void DisposeChangeSizeDialog()
        {
            if (_changeSizeView != null)
            {
                // Unsubscribing happens right away; hiding the view and clearing the field wait
                // for the main thread.
                _changeSizeView.owner.Cancelled -= ChangeSizeCancelled;
                _changeSizeView.OnChangeSizeComplete -= ChangeSizeHandler;

                Device.BeginInvokeOnMainThread(() =>
                {
                    _changeSizeView.IsVisible = false;
                    _changeSizeView.owner = null;
                    _changeSizeView = null;

                    App.CartLandingPage.SetLayoutActive(true);
                });
            }
        }

        async Task PerformChangeGlobalSize(ObservableRangeCollection<ProductSelect> selections, bool doRemoves)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Only the products that are still selected are passed, together with the
                // confirmation result.
                _cartService.PerformGlobalSizeUpdate(selections.Where(x => x.isSelected).Select(x => x.product).ToList(), doRemoves);
                // Refresh the first toolbar item's badge and accessibility text so they show the
                // new item count.
                Helpers.ContentPageHelper.UpdateToolBarBadge(App.CartLandingPage, App.CartLandingPage.ToolbarItems[0]);
                App.CartLandingPage.ToolbarItems[0].Text = Helpers.ContentPageHelper.CartAccessibility();

                UpdatePrints();

                // When the update leaves the cart empty, the cart is cleared.
                if (_cartService.CurrentCart.GetAllItems().Count() == 0)
                {
                    _cartService.CurrentCart.Clear();
                }
            });
        }

        private void UpdatePrints()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                var vm = App.CartLandingPage.BindingContext as Mobile.ViewModels.CartLandingPageViewModel;

                if (_printUpdatesDone)
                {
                    _printUpdatesDone = false;
                }

                // The loading page is fetched from DependencyService, not from the cached
                // _loadingPageService.
                DependencyService.Get<ILoadingPageService>().HideLoadingPage();
                App.CartLandingPage.SetLayoutActive(true);
            });
        }

        /// <summary>
        /// Returns false only when the number selected equals the recorded count and nothing was
        /// removed. For example, 2 recorded sizes with 3 selected and no removals gives true.
        /// </summary>
        private bool CheckForDifferenceBetweenSelectionAndPreSelection(ObservableRangeCollection<ProductSelect> selections, bool hasRemoves)
        {
            int selectedCount = 0;
            foreach (var prod in selections)
            {
                if (prod.isSelected)
                    selectedCount++;
            }

            if (selectedCount == _printSizesBeforeAddRemove.Count() && !hasRemoves)
                return false;
            return true;
        }

        /// <summary>
        /// Returns true at the first recorded size whose matching selection is unselected. For
        /// example, with A and B recorded, A selected and B not, B returns true.
        /// </summary>
        private bool CheckIfAnySizesRemoved(ObservableRangeCollection<ProductSelect> selections)
        {
            foreach (var size in _printSizesBeforeAddRemove)
            {
                var prod = selections.Where(x => x.product.Id == size.Id).FirstOrDefault();

                if (prod.isSelected == false)
                    return true;
            }
            return false;
        }
    }
}
