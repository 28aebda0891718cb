/*
 * Renders one print entry of the cart, or, when bound to the cart landing page view model, the
 * cart-wide print settings, and handles its buttons, quantity entry, size dialog and finish
 * toggles. A size change has two phases. A click handler snapshots the sizes already in the cart
 * into _printSizesBeforeAddRemove and opens a ChangeSizeView inside a bubble popup.
 * ChangeSizeHandler then compares the user's selections with that snapshot, asks to confirm
 * removals, and queues PerformChangeSize (one photo) or PerformChangeGlobalSize (every photo) on
 * the thread pool, chosen by _globalSizeChanges. Those workers build new prints, insert and remove
 * cart items on the main thread, save, and in finally refresh totals, the toolbar badge and the
 * loading page. Finish, border and auto-correct toggles write to the cart and queue UpdatePrintUI,
 * while tooltips and warnings highlight their anchor views until Done is tapped.
 */
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Forms9Patch;
using Mobile.Controls;
using Mobile.Helpers;
using Mobile.Localization;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.Tenant;
using Mobile.ViewModels;
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CustomButton = Mobile.Controls.CustomButton;
using LayoutOptions = Xamarin.Forms.LayoutOptions;
using TapGestureRecognizer = Xamarin.Forms.TapGestureRecognizer;
using Thickness = Xamarin.Forms.Thickness;
using ContentView = Xamarin.Forms.ContentView;
using StackLayout = Xamarin.Forms.StackLayout;
using ScrollView = Xamarin.Forms.ScrollView;
using Button = Xamarin.Forms.Button;
using Image = Xamarin.Forms.Image;
using ListView = Xamarin.Forms.ListView;
using Color = Xamarin.Forms.Color;

namespace Mobile.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartSectionPrintView : ContentView
    {
        /// <summary>
        /// Description popup built by ShowDescription; only the most recent one is kept, and
        /// Btn_Clicked cancels it.
        /// </summary>
        private BubblePopup _tooltip;
        /// <summary>
        /// Latest warning popup from CreateMessage, kept so MessageDone_Clicked can hide it.
        /// </summary>
        private BubblePopup _modalPopup;
        /// <summary>
        /// Anchor views of the current description tooltip, also copied into _viewsForToolTip for
        /// highlighting.
        /// </summary>
        private StackLayout _stack;
        private StackLayout _stack2;
        private ScrollView _parentScrollView;
        private ViewModel _viewmodel;
        private CartLandingPageViewModel _cartLandingPageViewModel;
        /// <summary>
        /// Services resolved from the app container when the view is constructed; the loading page
        /// service comes from the Xamarin DependencyService instead.
        /// </summary>
        readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();
        readonly ILoadingPageService _loadingPageService = DependencyService.Get<ILoadingPageService>();
        public RetailerCode RetailerCode { get; set; }
        /// <summary>
        /// Print whose photo is being resized in the single-photo flow; set by
        /// ModifySizeBtn_Clicked, read by PerformChangeSize for the photo and its missing-photo
        /// flag, then cleared.
        /// </summary>
        private MobilePrint _printAddingSizesFor { get; set; } = null;
        /// <summary>
        /// Baseline of products that existed before the size dialog opened; CheckIfAnySizesRemoved,
        /// CheckForDifferenceBetweenSelectionAndPreSelection and the global worker all compare
        /// selections against it, and the workers null it when they finish.
        /// </summary>
        private IEnumerable<Product> _printSizesBeforeAddRemove { get; set; } = null;
        /// <summary>
        /// The open size dialog; its owner is the popup, so DisposeChangeSizeDialog can unhook the
        /// popup's Cancelled event before nulling both.
        /// </summary>
        private ChangeSizeView _changeSizeView = null;
        /// <summary>
        /// Set by the workers when they insert or remove anything; gates the cart save and is reset
        /// to false by UpdatePrintListView.
        /// </summary>
        private bool _printUpdatesDone = false;
        /// <summary>
        /// Chooses the worker ChangeSizeHandler queues: true from GlobalSizeButton_Clicked (all
        /// photos), false from ModifySizeBtn_Clicked (one photo).
        /// </summary>
        private bool _globalSizeChanges = true;
        /// <summary>
        /// Views highlighted while a tooltip or message is open; each popup clears and refills it
        /// so the matching Done handler un-highlights exactly those views.
        /// </summary>
        private List<Xamarin.Forms.View> _viewsForToolTip = new List<Xamarin.Forms.View>();
        /// <summary>
        /// Created unowned; a Mutex is thread-affine, so ReleaseMutex must run on the thread that
        /// called WaitOne, which holds here because Lock and Unlock are only called within one
        /// synchronous handler.
        /// </summary>
        System.Threading.Mutex _mutex = new System.Threading.Mutex(false);
        /// <summary>
        /// Mirrors whether Lock is currently held, so other code can query it through IsLocked
        /// without touching the mutex.
        /// </summary>
        private bool _updateBlock = false;
        public CartSectionPrintView()
        {
            // The loading page is registered once per view instance with a fresh
            // LoadingIndicatorPage so later ShowLoadingPage calls have something to display.
            InitializeComponent();

            _viewmodel = new ViewModel();
            _loadingPageService.InitLoadingPage(new LoadingIndicatorPage());
        }

        internal void SetItemSource(ObservableRangeCollection<MobilePrint> printItems)
        {
        }
        private void Lock()
        {
            // Blocks until the mutex is free, then raises the flag that IsLocked reports.
            _mutex.WaitOne();
            _updateBlock = true;

        }
        private void Unlock()
        {
            // The flag is cleared before the mutex is released, so IsLocked already reads false by
            // the time another thread can acquire it.
            _updateBlock = false;
            _mutex.ReleaseMutex();
        }
        public bool IsLocked()
        {
            return _updateBlock;
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Only applies when this view is bound to a single print; thumbnail generation is
            // started here without awaiting, so the bound print may render before its bytes are
            // ready.
            MobilePrint mPrint = BindingContext as MobilePrint;

            if (mPrint != null && mPrint.CroppedThumbnailBytes == null)
            {
                ViewModel.SetCroppedThumbnailBytes(mPrint);
            }
        }

        private void SurfaceTypeDescription(object sender, EventArgs e)
        {
        }

        private void BorderDescription(object sender, EventArgs e)
        {
        }

        private void AutoCorrectDescription(object sender, EventArgs e)
        {
        }

        private async void RemovePrintBtn_Clicked(object sender, EventArgs e)
        {
            // Repeated taps within the multi-tap window are ignored so one removal is not
            // requested twice.
            if (await MultiTapHandler.IsMultiButtonTap())
            {
                return;
            }

            Button removePrintBtn = sender as Button;
            MobilePrint mPrint = this.BindingContext as MobilePrint;
            // Confirmation is asked through the landing page's view model; the removal itself is
            // posted to the main thread and blocks there with Wait until the cart service
            // finishes.
            var removed = await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).DisplayConfirmRemoveItemMessage();
            if (removed)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => _cartService.RemoveSingleItem(mPrint).Wait());
            }
            // The short delay yields before the item count is read, and the count is checked
            // whether or not the user confirmed; when no items remain, Clear resets the cart.
            await Task.Delay(10);
            if (_cartService.CurrentCart.GetAllItems().Count() == 0)
            {
                _cartService.CurrentCart.Clear();
            }
        }
        private async void CropPrintBtn_Clicked(object sender, EventArgs e)
        {
            if (await MultiTapHandler.IsMultiButtonTap())
            {
                return;
            }
            var navigationStack = this.Navigation.NavigationStack;
            // Cropping only proceeds when the cart landing page is the top page of the navigation
            // stack; with any page pushed above it the tap does nothing.
            if (navigationStack[(navigationStack.Count - 1)].GetType() != typeof(CartLandingPage))
            {
                return;
            }
            Button cropPrintBtn = sender as Button;
            MobilePrint mPrint = this.BindingContext as MobilePrint;

            await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).CropPrint(mPrint);
        }

        private void ModifySizeBtn_Clicked(object sender, EventArgs e)
        {

            try
            {
                // Both the view mutex and the cart lock are held while the snapshot is taken and
                // the dialog is built; they are released in finally once the popup is shown,
                // before the user chooses anything, and the worker takes the cart lock again
                // later.
                Lock();
                _cartService.Lock();

                Button modifySizeBtn = sender as Button;
                _printAddingSizesFor = this.BindingContext as MobilePrint;

                // Every print item sharing this print's photo and having a print product type;
                // their products are the sizes this photo already has. Example: a photo in the
                // cart as 4x6 and 5x7 yields a two-product snapshot.
                var prints = ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).GetPrintItems()
                    .Where(x => ViewModel.ArePhotosTheSame(x.FirstPhoto, _printAddingSizesFor.FirstPhoto) && x.Product.IsTypePrint());

                if (prints == null)
                    throw new Exception("Failed to find any prints for photo");

                List<Product> sizes = new List<Product>();
                foreach (MobilePrint print in prints)
                {
                    sizes.Add(print.Product);
                }
                _printSizesBeforeAddRemove = sizes;

                // The app's working product is reset to the tenant's first print product before
                // the dialog loads sizes.
                SetWorkingProductToDefaultPrint();
                _changeSizeView = new ChangeSizeView();
                // The dialog is loaded with the product type of the first snapshot entry and the
                // snapshot as its preselection.
                ViewModel.LoadSize(_changeSizeView, _printSizesBeforeAddRemove.First().Type, _printSizesBeforeAddRemove, true);
                JALVIBEXBubblePopup bubbleChangeSize = new JALVIBEXBubblePopup(null, false)
                {
                    Content = _changeSizeView,
                    OutlineRadius = 3,
                    OutlineColor = Color.FromHex("D9D9D9"),
                    OutlineWidth = 1,
                    HasShadow = true,
                    Margin = new Thickness(12, 0, 12, 0),
                    PointerLength = 5,
                    WidthRequest = 350,
                    HeightRequest = 420,
                    PointerDirection = PointerDirection.Down,
                    CancelOnPageOverlayTouch = false,

                };
                // The popup is exposed to the accessibility tree so screen readers can reach the
                // size dialog.
                bubbleChangeSize.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                _globalSizeChanges = false;

                // Completion goes to ChangeSizeHandler and popup cancellation to
                // ChangeSizeCancelled; the owner link lets DisposeChangeSizeDialog detach the
                // popup later, and the landing page layout stays inactive until that disposal
                // re-enables it.
                _changeSizeView.OnChangeSizeComplete += ChangeSizeHandler;
                bubbleChangeSize.Cancelled += ChangeSizeCancelled;
                _changeSizeView.owner = bubbleChangeSize;
                _printUpdatesDone = false;
                App.CartLandingPage.SetLayoutActive(false);
                bubbleChangeSize.IsVisible = true;
            }
            catch (Exception ex)
            {
                // Failures are logged with the method name and install id rather than rethrown, so
                // the click handler itself never surfaces an exception.
                _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Method", "CartSectionPrintView::ModifySizeBtn_Clicked" }, { "ClientId", string.Format("{0}", App.InstallId) } });
            }
            finally
            {
                //this is done after the others or sizes can all error if requested
                Unlock();
                _cartService.Unlock();
            }
        }

        private void SetWorkingProductToDefaultPrint()
        {
            // When the tenant has no print products, App.WorkingProduct keeps its previous value.
            var printList = App.TenantContext.GetProducts(ProductType.Print);
            if (printList != null && printList.Count > 0)
            {
                App.WorkingProduct = printList[0];
            }
        }

        private void GlobalSizeButton_Clicked(object sender, EventArgs e)
        {

            try
            {
                _cartService.Lock();

                Button globalSizeButton = sender as Button;
                // Here the binding context is the landing page view model, not a single print. The
                // snapshot is a deferred Distinct over the list returned now, so it is
                // re-enumerated on every later use, including inside the worker.
                _printSizesBeforeAddRemove = ((CartLandingPageViewModel)BindingContext).GetPrintItems().Select(v => v.Product).Distinct(new Product.ProductComparer());
                ProductType type = null;
                // The product type comes from the first existing size; with no prints in the cart
                // it falls back to the tenant's first print product, and with none of those the
                // handler returns, with finally still releasing the cart lock.
                if (_printSizesBeforeAddRemove.Any())
                {
                    type = _printSizesBeforeAddRemove.First().Type;
                }
                else
                {
                    var prodType = App.TenantContext.Products.Find(p => p.IsType(ProductType.Print));
                    if (prodType == null)
                    {
                        return;
                    }
                    type = prodType.Type;
                }

                SetWorkingProductToDefaultPrint();
                _changeSizeView = new ChangeSizeView();
                ViewModel.LoadSize(_changeSizeView, type, _printSizesBeforeAddRemove, true);
                JALVIBEXBubblePopup bubbleChangeSize = new JALVIBEXBubblePopup(null, false)
                {
                    PointerLength = 5,
                    Content = _changeSizeView,
                    PointerDirection = PointerDirection.Down,
                    WidthRequest = 350,
                    HeightRequest = 420,
                    OutlineRadius = 3,
                    OutlineColor = Color.FromHex("D9D9D9"),
                    OutlineWidth = 1,
                    HasShadow = true,
                    Margin = new Thickness(12, 0, 12, 0),
                    CancelOnPageOverlayTouch = false,
                };

                // Marks this dialog as cart-wide, so ChangeSizeHandler will queue
                // PerformChangeGlobalSize.
                _globalSizeChanges = true;


                _changeSizeView.OnChangeSizeComplete += ChangeSizeHandler;
                bubbleChangeSize.Cancelled += ChangeSizeCancelled;
                _changeSizeView.owner = bubbleChangeSize;
                _printUpdatesDone = false;
                App.CartLandingPage.SetLayoutActive(false);
                bubbleChangeSize.IsVisible = true;
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Method", "CartSectionPrintView::GlobalSizeButton_Clicked" }, { "ClientId", string.Format("{0}", App.InstallId) } });
            }
            finally
            {
                // Only the cart lock is taken in this handler; the view mutex used by
                // ModifySizeBtn_Clicked is not.
                _cartService.Unlock();
                //information about popup is stored in _changeSizeView
            }
        }

        async Task ChangeSizeHandler(object sender, EventArgs e)
        {
            // The handler unsubscribes itself first, so a second completion event from the same
            // dialog does not start another update.
            _changeSizeView.OnChangeSizeComplete -= ChangeSizeHandler;
            if (!(sender is ChangeSizeView)) return;
            ChangeSizeView view = sender as ChangeSizeView;
            ObservableRangeCollection<ProductSelect> selections = view.SelectedProducts;

            // Both checks use the snapshot taken when the dialog opened, and removals are
            // confirmed before the no-difference exit; since any removal also counts as a
            // difference, the prompt only appears when work will follow.
            bool hasRemoves = CheckIfAnySizesRemoved(selections);
            var doRemoves = true;

            bool hasDifference = CheckForDifferenceBetweenSelectionAndPreSelection(selections, hasRemoves);
            //prove everything is the same

            if (hasRemoves)
            {
                doRemoves = await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).DisplayConfirmRemoveItemMessage();
            }
            // With no difference the dialog is closed and nothing is queued, so no spinner appears
            // and the cart is left untouched.
            if (!hasDifference)
            {
                DisposeChangeSizeDialog();
                return;
            }

            // The spinner is shown and the dialog disposed before the work starts; the
            // one-millisecond delay and the empty main-thread post yield to the UI loop first.
            RunSpinner();
            DisposeChangeSizeDialog();
            await Task.Delay(1);
            Device.BeginInvokeOnMainThread(() => { });

            if (_globalSizeChanges)
            {
                // The worker's Task is discarded by QueueUserWorkItem, so its errors are handled
                // only by its own catch; the selections and the confirmation result are passed in
                // rather than read from the view.
                ThreadPool.QueueUserWorkItem(o => PerformChangeGlobalSize(selections, doRemoves));
            }
            else
            {
                ThreadPool.QueueUserWorkItem(o => PerformChangeSize(selections, doRemoves));
            }
        }

        public void RunSpinner()
        {
            _loadingPageService.ShowLoadingPage();
        }

        private bool CheckForDifferenceBetweenSelectionAndPreSelection(ObservableRangeCollection<ProductSelect> selections, bool hasRemoves)
        {
            int countSelected = 0;
            // Counts checked entries. No difference only when that count equals the snapshot size
            // and nothing was removed. Example: snapshot {4x6, 5x7} with both still checked gives
            // 2 == 2 and returns false; also checking 8x10 gives 3 and returns true; swapping 5x7
            // for 8x10 keeps the count at 2 but hasRemoves makes it true.
            foreach (ProductSelect sel in selections)
            {
                if (sel.isSelected) countSelected++;
            }

            //all were selected and no sizes removed
            if ((countSelected == _printSizesBeforeAddRemove.Count()) && !hasRemoves) return false;
            return true;
        }

        private bool CheckIfAnySizesRemoved(ObservableRangeCollection<ProductSelect> selections)
        {
            // Each snapshot product is looked up among the selections by Id; the first one found
            // unchecked means a size is being removed.
            foreach (var size in _printSizesBeforeAddRemove)
            {
                ProductSelect productSelect = selections.Where(x => x.product.Id == size.Id).FirstOrDefault();
                if (!productSelect.isSelected)
                {
                    return true;
                }
            }
            return false;
        }


        //these are for threadpool
        async Task PerformChangeSize(ObservableRangeCollection<ProductSelect> selections, bool doRemoves)
        {
            try
            {
                // The loading page is requested again on the main thread, and the cart lock is
                // held until finally.
                Device.BeginInvokeOnMainThread(() => _loadingPageService.ShowLoadingPage());
                _cartService.Lock();

                CartLandingPageViewModel viewModel = App.CartLandingPage.BindingContext as CartLandingPageViewModel;


                if (viewModel != null)
                {
                    Photo photo = _printAddingSizesFor.FirstPhoto;
                    List<Product> sizesToAdd = new List<Product>();
                    List<Product> sizesToRemove = new List<Product>();
                    // Checked sizes missing from the cart for this photo become additions;
                    // unchecked sizes become removals only when removal was confirmed, and every
                    // unchecked product is passed whether or not this photo has it.
                    foreach (ProductSelect prodSelect in selections)
                    {
                        if (prodSelect.isSelected)
                        {
                            bool inCart = viewModel.CurrentCart.HasItemForPhotoAndProduct(photo, prodSelect.product);
                            if (!inCart)
                            {
                                // Inserting at the front reverses the selection order. Example:
                                // new 4x6, 5x7 and 8x10 in that order give the list 8x10, 5x7,
                                // 4x6.
                                sizesToAdd.Insert(0, prodSelect.product);
                            }
                        }
                        else if (doRemoves) //user confirmed removal or no removal happened
                        {
                            sizesToRemove.Add(prodSelect.product);
                        }
                    }

                    List<MobilePrint> printsToAdd = new List<MobilePrint>();

                    //run through both adds and removes just in case something odd happens, avoid mutex and check with the lists
                    if (sizesToAdd.Count > 0)
                    {
                        // Each new print is built from the template, its thumbnail cleared and
                        // regenerated, the source print's missing-photo flag copied, and its
                        // resolution checked, all before any cart change.
                        foreach (Product size in sizesToAdd)
                        {
                            MobilePrint newPrint = await ViewModel.SetupTemplate(photo, size, true, true);

                            newPrint.CroppedThumbnailBytes = null;
                            newPrint.Template.Image = null;
                            await ViewModel.SetCroppedThumbnailBytes(newPrint);

                            newPrint.IsPhotoMissingFromSource = _printAddingSizesFor.IsPhotoMissingFromSource;

                            int width = newPrint.Width;
                            int height = newPrint.Height;
                            TemplateSize templateSize = new TemplateSize(width, height);

                            newPrint.IsResolutionOkay = await ViewModel.IsResolutionOkay(newPrint);

                            printsToAdd.Add(newPrint);
                        }
                    }

                    // All cart changes for this photo happen in one posted main-thread block:
                    // insert, recompute global quantities, scroll to the last added print, remove,
                    // then start Save without awaiting it. Because the block is posted rather than
                    // awaited, the fields below are cleared before it runs; it only uses the
                    // captured photo and lists.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (printsToAdd.Count > 0)
                        {
                            _printUpdatesDone = true;

                            // This insert runs in the same main-thread block, before the removals
                            // and before Save is started further down.
                            viewModel.CurrentCart.InsertPrintItems(printsToAdd);
                            _cartService.CurrentCart.SetupPrintGlobalQuantities();
                            App.CartLandingPage.CartCollection.ScrollTo(printsToAdd.Last(), -1, ScrollToPosition.Center, false);
                        }

                        if (doRemoves && sizesToRemove.Count > 0)
                        {
                            _printUpdatesDone = true;

                            viewModel.CurrentCart.RemoveItemsForPhotoAndProducts(photo, sizesToRemove);

                        }

                        if (_printUpdatesDone)
                        {
                            Task.Run(_cartService.Save);
                        }
                    });
                    _printAddingSizesFor = null;
                    _printSizesBeforeAddRemove = null;
                }
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Method", "CartSectionPrintView::PerformChangeSize" }, { "ClientId", string.Format("{0}", App.InstallId) } });
            }
            finally
            {
                // Runs on success, failure or a missing view model: totals are refreshed, the
                // toolbar badge and its accessibility text updated on the main thread, the loading
                // page hidden, and the cart unlocked last.
                _cartService.RefreshTotals();
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The cart is expected to be the first toolbar item of the landing page.
                    ContentPageHelper.UpdateToolBarBadge(App.CartLandingPage, App.CartLandingPage.ToolbarItems[0]);
                    App.CartLandingPage.ToolbarItems[0].Text = ContentPageHelper.CartAccessibility();
                });
                UpdatePrintListView();
                _cartService.Unlock();
            }

        }

        async Task PerformChangeGlobalSize(ObservableRangeCollection<ProductSelect> selections, bool doRemoves)
        {
            try
            {
                _cartService.Lock();
                // In the cart-wide flow the binding context is the landing page view model, read
                // here from a pool thread.
                CartLandingPageViewModel viewModel = BindingContext as CartLandingPageViewModel;
                if (viewModel != null)
                {
                    List<MobilePrint> printsInCart = viewModel.GetPrintItems();
                    // One print per distinct photo, deferred, so it is re-queried for each newly
                    // selected size; cart inserts only happen after the loop, so each pass sees
                    // the same photos.
                    var printsWithDistinctPhotos = viewModel.GetPrintItems().Distinct(new MobilePrint.PhotoComparer());

                    List<MobilePrint> printsToRemove = new List<MobilePrint>();
                    List<MobilePrint> printsToAdd = new List<MobilePrint>();

                    //only remove when there's printSizes
                    if (doRemoves && _printSizesBeforeAddRemove != null)
                    {
                        // Removal scope is cart-wide: a snapshot size left unchecked removes that
                        // size from every photo. Example: photos A and B both at 4x6 with 4x6
                        // unchecked queue A-4x6 and B-4x6.
                        foreach (Product size in _printSizesBeforeAddRemove)
                        {
                            bool remove = false;
                            foreach (ProductSelect select in selections)
                            {
                                if (size.Id == select.product.Id && !select.isSelected)
                                {
                                    remove = true;
                                    break;
                                }
                            }
                            if (remove)
                            {
                                var printsOfSize = printsInCart?.Where(x => x.Product.Id == size.Id);
                                printsToRemove.AddRange(printsOfSize);
                            }
                        }
                    }

                    // LINQ Reverse walks the selections back to front without changing the
                    // collection.
                    foreach (ProductSelect select in selections.Reverse())
                    {
                        if (!select.isSelected)
                        {
                            continue;
                        }

                        // A size already in the snapshot is skipped for every photo, so a photo
                        // lacking a size that another photo has does not gain it here.
                        if (ViewModel.DoesProductListContainProduct(_printSizesBeforeAddRemove, select.product)) //we are not inserting sizes that are already in the cart
                        {
                            continue;
                        }
                        // Each distinct photo lacking the new size gets its own print. Example:
                        // photos A and B with 5x7 newly checked add A-5x7 and B-5x7.
                        foreach (MobilePrint mPrint in printsWithDistinctPhotos)
                        {
                            Photo photo = mPrint.FirstPhoto;

                            if (!viewModel.CurrentCart.HasItemForPhotoAndProduct(photo, select.product))
                            {
                                //Populate the cut template for each CL. 
                                MobilePrint newPrint = await ViewModel.SetupTemplate(photo, select.product, true, true);

                                newPrint.CroppedThumbnailBytes = null;
                                newPrint.Template.Image = null;

                                newPrint.IsPhotoMissingFromSource = mPrint.IsPhotoMissingFromSource;

                                await ViewModel.SetCroppedThumbnailBytes(newPrint);

                                newPrint.IsResolutionOkay = await ViewModel.IsResolutionOkay(newPrint);
                                printsToAdd.Add(newPrint);
                            }
                        }
                    }

                    // Collects one representative print per product Id for repricing. Added
                    // products are never in the snapshot and removed ones always are, so no Id
                    // appears twice.
                    IEnumerable<MobilePrint> skusToUpdatePrices = new List<MobilePrint>();
                    if (printsToAdd.Count > 0) //no need to do the remove check it is done above
                    {
                        _printUpdatesDone = true;
                        //mutex lock and main thread lock
                        await Device.InvokeOnMainThreadAsync(() => viewModel.CurrentCart.InsertPrintItems(printsToAdd));
                        skusToUpdatePrices = printsToAdd.GroupBy(p => p.Product.Id).Select(g => g.First());
                    }

                    if (doRemoves && printsToRemove.Count > 0)
                    {
                        _printUpdatesDone = true;
                        // Removals go through the cart service rather than the cart model, again
                        // awaited on the main thread.
                        await Device.InvokeOnMainThreadAsync(() =>
                        {
                            // We are running this statement on a separate thread,
                            // so lets make sure that the CartService and a Cart exists.
                            _cartService?.RemoveMultipleItems(printsToRemove);
                        });
                        skusToUpdatePrices = skusToUpdatePrices.Concat(printsToRemove.GroupBy(p => p.Product.Id).Select(g => g.First()));
                    }

                    foreach (MobilePrint print in skusToUpdatePrices)
                    {
                        // Unit prices are recalculated per affected product, not per print, and
                        // this runs on the pool thread.
                        viewModel.CurrentCart.UpdateUnitPrice(print);
                    }

                    if (_printUpdatesDone)
                    {
                        // Here the save is awaited, so the cart lock released in finally covers
                        // the save.
                        await _cartService.Save();
                    }
                    _printSizesBeforeAddRemove = null;
                }
            }
            catch (Exception ex)
            {
                await _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Method", "CartSectionPrintView::PerformChangeGlobalSize" }, { "ClientId", string.Format("{0}", App.InstallId) } });
            }
            finally
            {
                _cartService.RefreshTotals();
                Device.BeginInvokeOnMainThread(() =>
                {
                    ContentPageHelper.UpdateToolBarBadge(App.CartLandingPage, App.CartLandingPage.ToolbarItems[0]);
                    App.CartLandingPage.ToolbarItems[0].Text = ContentPageHelper.CartAccessibility();
                });
                UpdatePrintListView();
                _cartService.Unlock();
            }

        }

        private void UpdatePrintListView()
        {
            // Runs on the main thread after either worker, resetting the update flag and hiding
            // the loading page only if it is still showing.
            Device.BeginInvokeOnMainThread(() =>
            {
                CartLandingPageViewModel viewModel = App.CartLandingPage.BindingContext as CartLandingPageViewModel;
                if (_printUpdatesDone)
                {
                    _printUpdatesDone = false;
                }
                if (_loadingPageService.IsShowing)
                {
                    _loadingPageService.HideLoadingPage();
                }
            });
        }

        void ChangeSizeCancelled(object sender, EventArgs e)
        {
            // A popup closed after the dialog completed is ignored, because ChangeSizeHandler
            // already disposed it.
            if (!_changeSizeView.WasCompleted)
            {
                DisposeChangeSizeDialog();
            }
        }

        void DisposeChangeSizeDialog()
        {
            if (_changeSizeView != null)
            {
                // Events are detached at once, while hiding, unlinking and nulling the dialog and
                // re-enabling the landing page layout happen later on the main thread, so
                // _changeSizeView stays set until that post runs.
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

        private async void SinglePrintQuantityEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A change with no previous text is ignored, as are senders other than ImageEntry and
            // a view without a binding context.
            if (e.OldTextValue == null) return;
            if (!(sender is ImageEntry)) return;
            if (BindingContext == null) return;

            ImageEntry quantEntry = sender as ImageEntry;
            var print = BindingContext as MobilePrint;

            try
            {
                if (!string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    // Invalid text is reverted to the old value with this handler detached, so
                    // writing the old text does not re-enter it.
                    if (!Settings.IsQuantityValid(e.NewTextValue))
                    {
                        quantEntry.TextChanged -= SinglePrintQuantityEntry_TextChanged;
                        quantEntry.Text = e.OldTextValue;
                        quantEntry.TextChanged += SinglePrintQuantityEntry_TextChanged;
                    }

                    // A quantity of zero means removal: the entry loses focus and the landing page
                    // asks for confirmation.
                    if (int.Parse(e.NewTextValue) == 0)
                    {
                        quantEntry.Unfocus();
                        var removed = await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).RemovePrint(print);
                        // When removal is declined the previous quantity is restored and, for
                        // print products, the unit price recalculated; when confirmed the print is
                        // removed on the main thread and the cart cleared if nothing is left.
                        if (!removed)
                        {
                            quantEntry.Text = print.PreviousQuantity;
                            if (print.IsProductTypePrint())
                            {
                                _cartService.CurrentCart.UpdateUnitPrice(print);
                            }
                        }
                        else
                        {
                            MobilePrint mPrint = BindingContext as MobilePrint;
                            Device.BeginInvokeOnMainThread(() => _cartService.RemoveSingleItem(mPrint).Wait());
                            if (_cartService.CurrentCart.GetAllItems().Count() == 0)
                            {
                                _cartService.CurrentCart.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Method", "CartSectionPrintView::SinglePrintQuantityEntry_TextChanged" }, { "ClientId", string.Format("{0}", App.InstallId) } });
            }
            finally
            {

            }
        }

        private async void SinglePrintQuantityEntry_Unfocused(object sender, FocusEventArgs e)
        {
            if (!(sender is ImageEntry)) return;

            ImageEntry quantEntry = sender as ImageEntry;
            MobilePrint print = quantEntry.BindingContext as MobilePrint;

            try
            {
                // Print products are repriced on every focus loss, before the text is compared.
                if (print.IsProductTypePrint())
                {
                    _cartService.CurrentCart.UpdateUnitPrice(print);
                }
                // Only a text differing from the last committed quantity is applied. Example:
                // previous "2" and typed "3" set RelativeQuantity to 3 and PreviousQuantity to
                // "3", then global quantities and totals are recomputed on the main thread under
                // the cart lock.
                if (!quantEntry.Text.Equals(print.PreviousQuantity))
                {
                    if (Settings.IsQuantityGreaterThanZero(quantEntry.Text))
                    {
                        print.RelativeQuantity = int.Parse(quantEntry.Text);
                        print.PreviousQuantity = quantEntry.Text;
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            _cartService.Lock();
                            _cartService.CurrentCart.SetupPrintGlobalQuantities();
                            _cartService.RefreshTotals();
                            _cartService.Unlock();
                        });
                    }
                    else
                    {
                        // A non-positive or invalid text commits nothing and only clears the cart
                        // when it has no items left.
                        if (_cartService.CurrentCart.GetAllItems().Count() == 0)
                        {
                            _cartService.CurrentCart.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "Method", "CartSectionPrintView::SinglePrintQuantityEntry_Unfocused" }, { "ClientId", string.Format("{0}", App.InstallId) } });
            }
            finally
            {

            }
        }

        private void PrintListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!(sender is ListView listView)) return;
            // Clearing the selection right away means a tap never leaves a row selected.
            listView.SelectedItem = null;
        }

        private void PrintListView_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            if (!(e.Item is MobilePrint)) return;
            MobilePrint mPrint = e.Item as MobilePrint;

            // Thumbnails are generated lazily as rows scroll into view; rows that already have
            // bytes are skipped.
            if (mPrint.CroppedThumbnailBytes != null) return;

            // Generation is not awaited, so the resolution and crop checks on the landing page
            // view model run straight after it starts.
            ViewModel.SetCroppedThumbnailBytes(mPrint);
            ((CartLandingPageViewModel)BindingContext).CheckLowResolution(mPrint);
            ((CartLandingPageViewModel)BindingContext).CheckCrop(mPrint);

        }
        public void ShowDescription(object sender, StackLayout stack, StackLayout control)
        {
            // The tooltip text is looked up by the tapped image's StyleId, and one retailer code
            // swaps the surface-type key for a retailer-specific one.
            TranslateExtension ext = new Localization.TranslateExtension();
            Image img = (Image)sender;

            // We need to see if there is a resource key available for the specific retailers. If no
            // entries could be found, then we will use the default retailer resource keys.
            string resource = img.StyleId;

            if (resource.Equals("SurfaceTypeDescription"))
                if (App.TenantContext.Code == RetailerCode.Mirefen)
                    resource = "SurfaceTypeDescriptionCA";

            Forms9Patch.Button closeButton = new Forms9Patch.Button()
            {
                Text = AppResources.TooltipDoneCommand,
                TextColor = Color.FromHex("#3071A9"),
                OutlineColor = Color.White,
                FontSize = 15,
                FontFamily = "Roboto",
                WidthRequest = 80,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                StyleId = AppResources.TooltipDoneCommand
            };
            closeButton.Clicked += Btn_Clicked;

            Forms9Patch.Label Message = new Forms9Patch.Label() { Text = ext.GetResourceKey(resource), FontSize = 15, FontFamily = "Roboto", TextColor = Color.FromHex("#5F5F5F"), HorizontalOptions = LayoutOptions.Start, WidthRequest = 180, Margin = new Thickness(5, 0, 5, 0) };
            Message.AutoFit = AutoFit.Width;

            BoxView boxview = new BoxView() { Color = Color.FromHex("#5F5F5F"), HeightRequest = 41, WidthRequest = 1, Margin = new Thickness(0, 0, 0, 0) };

            Message.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            // The message, a one-pixel divider and the Done button are laid out horizontally in a
            // popup anchored at the given stack and pointing right; taps on the transparent
            // overlay do not close it.
            _tooltip = new BubblePopup(stack)
            {
                Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { Message, boxview, closeButton } },
                PointerLength = 8,
                OutlineRadius = 3,
                PointerTipRadius = 0,
                PointerDirection = PointerDirection.Right,
                CancelOnPageOverlayTouch = false,
                PageOverlayColor = Color.Transparent,

            };
            _tooltip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            _tooltip.SetValue(AutomationProperties.NameProperty, Message.Text);
            _tooltip.SetValue(AutomationProperties.HelpTextProperty, closeButton.Text);

            /*
             * We were not hearing the messages say Hyperlink ... only that the button was the done button.
             */
            AutomationProperties.SetIsInAccessibleTree(_tooltip, true);
            AutomationProperties.SetHelpText(_tooltip, Message.Text);

            AutomationProperties.SetIsInAccessibleTree(closeButton, true);
            AutomationProperties.SetHelpText(_tooltip, closeButton.Text);

            _tooltip.Margin = new Thickness(0, 0, 0, 0);
            // The anchor and the control replace any previously highlighted views, and Btn_Clicked
            // later un-highlights the same pair.
            _stack = stack;
            _stack2 = control;

            _viewsForToolTip.Clear();
            _viewsForToolTip.Add(_stack);
            _viewsForToolTip.Add(_stack2);

            ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).ToggleHighLight(_viewsForToolTip, true);

            _tooltip.IsVisible = true;
        }

        private void Btn_Clicked(object sender, EventArgs e)
        {
            // Cancels the tooltip and removes the highlight from the views stored when it opened.
            _tooltip.Cancel(null);
            ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).ToggleHighLight(_viewsForToolTip, false);
        }

        public void InitializeGlobalsPrintPropertySettings()
        {
            if (((CartLandingPageViewModel)BindingContext).CurrentCart.PrintAutoCorrect)
            {
            }
            else
            {
            }
            if (((CartLandingPageViewModel)BindingContext).CurrentCart.PrintBorder)
            {
            }
            else
            {
            }
            if (((CartLandingPageViewModel)BindingContext).CurrentCart.PrintFinish == FinishType.Lustre || ((CartLandingPageViewModel)BindingContext).CurrentCart.PrintFinish == FinishType.Matte)
            {
            }
            else
            {
            }
        }

        async Task SetupPrintUIChange()
        {
            // Returns immediately after queuing; callers do not await the update.
            ThreadPool.QueueUserWorkItem(o => UpdatePrintUI());
        }

        async Task UpdatePrintUI()
        {
            bool showedSpinner = false;
            try
            {
                _cartService.Lock();
                // Runs on a pool thread under the cart lock, rebuilding every print's product
                // string after a setting change and then saving.
                List<MobilePrint> prints = ((CartLandingPageViewModel)BindingContext).GetPrintItems();
                // The spinner is shown only above 1000 prints, and hidden in finally only when it
                // was shown here. Example: 1200 prints show it, 50 do not.
                if (prints.Count > 1000)
                {
                    showedSpinner = true;
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _loadingPageService.ShowLoadingPage();
                    });
                }
                foreach (MobilePrint mp in prints)
                {
                    mp.updateProductString();
                }
                await _cartService.Save();

            }
            catch (Exception e)
            {
                await _telemetryService.TrackError(e, new Dictionary<string, string>() { { "Error", "CartSectionPrintView::UpdatePrintUI" }, { "ClientId", string.Format("{0}", App.InstallId) } });
            }
            finally
            {
                _cartService.Unlock();
                if (showedSpinner)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        if (_loadingPageService.IsShowing)
                        {
                            _loadingPageService.HideLoadingPage();
                        }
                    });
                }
            }

        }

        private void SegControlAutoCorrect_ValueChanged(object sender, SegmentedControlEventArgs e)
        {
            // Segment 0 means auto-correct on; the cart and UI are only touched when the value
            // actually changes.
            bool value = e.Index == 0 ? true : false;
            if (value != ((CartLandingPageViewModel)BindingContext).CurrentCart.PrintAutoCorrect)
            {
                ((CartLandingPageViewModel)BindingContext).CurrentCart.PrintAutoCorrect = value;
                SetupPrintUIChange();
            }
        }

        private void SegControlBorder_ValueChanged(object sender, SegmentedControlEventArgs e)
        {
            // For borders the polarity is reversed: segment 1 turns borders on.
            bool value = e.Index == 1 ? true : false;
            if (value != ((CartLandingPageViewModel)BindingContext).CurrentCart.PrintBorder)
            {
                ((CartLandingPageViewModel)BindingContext).CurrentCart.PrintBorder = value;
                SetupPrintUIChange();
            }
        }

        private void SegControlSurface_ValueChanged(object sender, SegmentedControlEventArgs e)
        {
            FinishType matteOrLustreType = GetMatteOrLustreType(App.TenantContext.Code);
            // Segment 0 is gloss; any other segment maps to the tenant's matte or lustre finish.
            FinishType value = e.Index == 0 ? FinishType.Gloss : matteOrLustreType;
            if (value != ((CartLandingPageViewModel)BindingContext).CurrentCart.PrintFinish)
            {
                ((CartLandingPageViewModel)BindingContext).CurrentCart.PrintFinish = value;
                SetupPrintUIChange();
            }
        }

        private static FinishType GetMatteOrLustreType(RetailerCode retailer)
        {
            // Decided by the current tenant code: one retailer code gets Matte, every other tenant
            // Lustre.
            return App.TenantContext.Code == RetailerCode.Mirefen ? FinishType.Matte : FinishType.Lustre;
        }

        private void LowResolutionWarning_OnClicked(object sender, EventArgs e)
        {
            // Shows the low-resolution warning anchored at the tapped view.
            if (sender is View)
            {
                View view = sender as View;
                CreateMessage(AppResources.ResolutionWarningMessage, view);
            }
        }

        private void CreateMessage(string warningMessage, View view)
        {
            Forms9Patch.Button doneButton = new Forms9Patch.Button() { Padding = 5, Text = AppResources.TooltipDoneCommand, TextColor = Color.FromHex("#3071A9"), OutlineColor = Color.White, FontSize = 13, FontFamily = "Roboto", WidthRequest = 50, AutomationId = AppResources.TooltipDoneCommand };

            doneButton.Clicked += MessageDone_Clicked;

            Forms9Patch.Label Message = new Forms9Patch.Label() { Text = warningMessage, FontSize = 16.5, FontFamily = "Roboto", TextColor = Color.FromHex("#5F5F5F"), HorizontalOptions = LayoutOptions.Start, WidthRequest = 230 };

            BoxView boxview = new BoxView() { Color = Color.FromHex("#5F5F5F"), HeightRequest = 41, WidthRequest = 1, Margin = new Thickness(0) };

            // Anchored at the tapped view and pointing right; taps on the transparent overlay do
            // not close it, so Done is the way out.
            BubblePopup modalPopup = new BubblePopup(view)
            {
                Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { Message, boxview, doneButton } },
                Padding = 10,
                Margin = 10,
                PointerLength = 8,
                OutlineRadius = 3,
                PointerTipRadius = 0,
                WidthRequest = 350,
                CancelOnPageOverlayTouch = false,
                PageOverlayColor = Color.Transparent,
                PointerDirection = PointerDirection.Right,
                PreferredPointerDirection = PointerDirection.Right,
            };

            // The anchor becomes the only highlighted view, and storing the popup in _modalPopup
            // means only the latest message can be hidden by Done.
            _viewsForToolTip.Clear();
            _viewsForToolTip.Add(view);
            ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).ToggleHighLight(_viewsForToolTip, true);

            modalPopup.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            modalPopup.SetValue(AutomationProperties.HelpTextProperty, Message.Text + "-" + doneButton.Text);
            modalPopup.IsVisible = true;

            _modalPopup = modalPopup;
        }

        private void MessageDone_Clicked(object sender, EventArgs e)
        {
            ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).ToggleHighLight(_viewsForToolTip, false);
            // The popup is hidden rather than cancelled, after its anchor is un-highlighted.
            _modalPopup.IsVisible = false;
        }

        private void CropWarning_OnClicked(object sender, EventArgs e)
        {
            // Same path as the resolution warning, with the crop tooltip text.
            if (sender is View)
            {
                View view = sender as View;
                CreateMessage(AppResources.CropTooltipMessage, view);
            }
        }
    }
}
