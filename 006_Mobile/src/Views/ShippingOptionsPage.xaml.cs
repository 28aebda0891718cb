/*
 * Collects the customer's contact details, checks them as they are typed and when a field loses
 * focus, and then sends the shopper either to warehouse pickup or to ship-to-home. Typed text is
 * debounced through a shared CancellationTokenSource and checked against per-field behaviors; the
 * result shows or hides a check label that is looked up by the entry's ClassId. Both routing
 * buttons first validate every entry in MasterStack and check network access. The warehouse path
 * reveals the locator view, starts a device-location store search and saves the cart, while the
 * ship-to-home path shows the busy overlay and awaits the view model's navigation.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Caching;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Behaviors;
using Mobile.Controls;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Services.Cart;
using Mobile.Views.SubViews;
using Mobile.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// Customer shipping question/information page
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShippingOptionsPage : BasePage
    {
        /// <summary>
        /// Created in the constructor and used as the BindingContext of both this page and the
        /// fulfillment popup, so both see the same state.
        /// </summary>
        readonly ShippingOptionsViewModel _viewModel;
        private FulfillmentNotificationView _productFulfillmentNotificationPopup = null;
        /// <summary>
        /// Resolved from App.Container in the field initializer, so it is already set when the
        /// constructor body runs.
        /// </summary>
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        /// <summary>
        /// Assigned MasterStack in the constructor, which makes the form's field stack reachable
        /// through this public field.
        /// </summary>
        public StackLayout ValidationStack;
        private readonly Color _buttonColor = Color.FromHex("#3071a9");
        /// <summary>
        /// Replaced on every qualifying text change; only the most recent source is left
        /// uncancelled.
        /// </summary>
        private CancellationTokenSource tokenSource = new CancellationTokenSource();

        /// <summary>
        /// Its ListViewWarehouse position is used to work out the scroll offset when a warehouse
        /// search starts.
        /// </summary>
        public WarehouseLocatorView warehouseView = new WarehouseLocatorView();

        /// <inheritdoc />
        /// <summary>
        /// Initializes the controls in the page
        /// </summary>
        public ShippingOptionsPage()
        {
            InitializeComponent();
            _viewModel = new ShippingOptionsViewModel(this.Navigation);
            BindingContext = _viewModel;

            // The view model can start the warehouse flow by reusing the button handler, and it
            // drives the busy overlay through SetActivityIndicator.
            _viewModel.DisplayWarehouse += WarehousePickupButton_Clicked;
            _viewModel.ShowSpinnerActive += SetActivityIndicator;
            // The Completed handlers move focus in the order FirstName, LastName, PhoneNumber,
            // Email, MembershipNumber.
            FirstName.Completed += (sender, e) => { LastName.Focus(); };
            scrollView.ScrollToAsync(LastName.X, LastName.Y, true);
            LastName.Completed += (sender, e) => { PhoneNumber.Focus(); };
            scrollView.ScrollToAsync(PhoneNumber.X, PhoneNumber.Y, true);
            PhoneNumber.Completed += (sender, e) => { Email.Focus(); };
            scrollView.ScrollToAsync(Email.X, Email.Y, true);
            Email.Completed += (sender, e) => { MembershipNumber.Focus(); };
            scrollView.ScrollToAsync(MembershipNumber.X, MembershipNumber.Y, true);
            ValidationStack = MasterStack;
            _viewModel.IsBusy = false;
            Helpers.ViewModel.SetupCartIcon(this, this.CartToolbarItem);

            // Centred by proportional position (0.5, 0.5); the -1 width and height let the popup
            // size itself before it is layered into FrameOverlay.
            _productFulfillmentNotificationPopup = new FulfillmentNotificationView();
            _productFulfillmentNotificationPopup.BindingContext = _viewModel;
            AbsoluteLayout.SetLayoutBounds(_productFulfillmentNotificationPopup, new Rectangle(.5, .5, -1, -1));
            AbsoluteLayout.SetLayoutFlags(_productFulfillmentNotificationPopup, AbsoluteLayoutFlags.PositionProportional);
            this.FrameOverlay.Children.Add(_productFulfillmentNotificationPopup);
        }

        /// <summary>
        /// Triggered when the user is about the see this page
        /// </summary>
        protected override void OnAppearing()
        {
            // Clears any overlay left from an earlier navigation and rereads ShipToHomeAvailable
            // each time the page is shown.
            SetActivityIndicator(false);
            ShipToHomeButton.IsVisible = _viewModel.ShipToHomeAvailable;
        }

        /// <inheritdoc />
        /// <summary>
        /// Tracks returning to the cart when the back button is pressed
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            var backIntercepted = base.OnBackButtonPressed();

            if (backIntercepted == false)
            {
                // Count - 2 is the page directly beneath this one. For example, with the stack
                // [Home, CartLandingPage, ShippingOptionsPage], Count is 3, index 1 is
                // CartLandingPage, and the cart event is tracked.
                if (App.MainNavgation.NavigationStack[App.MainNavgation.NavigationStack.Count - 2].GetType() == typeof(CartLandingPage))
                {
                    var telemetryService = App.Container.GetInstance<ITelemetryService>();
                    telemetryService.TrackEvent("Cart", new Dictionary<string, string> { { "Method", "ShippingOptionsPage::OnBackButtonPressed" }, { "ClientId", $"{App.InstallId}" }, { "PreviousPage", typeof(ShippingOptionsPage).ToString() }, { "CartCount", $"{App.CartLandingPage.CurrentCart.TotalItemsInCart}" } });
                }
            }

            return backIntercepted;
        }

        /// <summary>
        /// Triggered when the text in the Entry or Editor has changed
        /// </summary>
        /// <param name="sender">Sender that triggered the event</param>
        /// <param name="e">Arguments that contain the data</param>
        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var entryCheck = sender as Entry;
            // Each entry's ClassId names its check label. Revalidation is scheduled only while
            // that label is visible, meaning the field is already flagged, so typing in an
            // unflagged field never raises a label.
            var label = this.FindByName<Label>(entryCheck.ClassId);
            if (label != null && label.IsVisible == true)
            {
                // Installs a new source and cancels the old one, which cancels the pending delay;
                // because of OnlyOnRanToCompletion, its continuation is then skipped. For
                // keystrokes at 0 ms and 300 ms, only the second one validates, at about 1000 ms.
                Interlocked.Exchange(ref this.tokenSource, new CancellationTokenSource()).Cancel();
                Task.Delay(TimeSpan.FromMilliseconds(700), this.tokenSource.Token)
                    .ContinueWith(a =>
                {
                    // Runs on the synchronization context that was captured when the handler ran,
                    // so labels can be updated from here.
                    ValidateEntryText(sender, e);
                }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        /// <summary>
        /// Triggered when the the textfield loses focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Field_Unfocused(object sender, FocusEventArgs e)
        {
            // Flags the field if its value is incomplete, then copies all field values into the
            // view model.
            Helpers.ViewModel.CheckEntryValue(sender, true);
            _viewModel.StoreFieldValues();
        }


        /// <summary>
        /// Triggered when the Warehouse Button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WarehousePickupButton_Clicked(object sender, EventArgs e)
        {
            SetActivityIndicator(false);
            // Disabled to block repeat taps. The failure paths re-enable it through
            // EnableWarehouseButton; the search path leaves it disabled here.
            this.WarehousePickupButton.IsEnabled = false;
            // Returns a label for an entry that fails the check, or null when every entry passes.
            Label labelCheck = Helpers.ViewModel.CheckEachEntryValue(MasterStack, true);
            if (labelCheck != null)
            {
                DisplayAlert(AppResources.CompleteShippingOptionsTitle, AppResources.CompleteAddressMessage, AppResources.OK);
                EnableWarehouseButton();
            }
            else
            {
                _viewModel.StoreFieldValues();
                var current = Connectivity.NetworkAccess;

                if (current != NetworkAccess.Internet)
                {
                    DisplayAlert(AppResources.NoNetworkTitle, AppResources.NoNetworkMessage, AppResources.OK);
                    EnableWarehouseButton();
                }
                else
                {
                    this.warehouseLocaterStackView.IsVisible = true;
                    var vm = (WarehouseLocatorViewModel)warehouseLocatorView.BindingContext;

                    // The IsNotBusy guard stops a second store search from starting while one is
                    // running; IsBusy is set before the command runs.
                    if (vm.IsNotBusy)
                    {
                        vm.IsBusy = true;
                        this.FrameLayer.IsVisible = false;
                        this.FrameLayer.BackgroundColor = Color.Transparent;
                        var searchField = warehouseLocatorView.StoreLocatorEntryField;
                        if (searchField != null)
                        {
                            // Adds the form's height so the scroll lands below the fields. For
                            // example, a list at Y 40 under a form 600 high scrolls to 640.
                            var yPosition = warehouseView.ListViewWarehouse.Y + MasterStack.Height;
                            scrollView.ScrollToAsync(warehouseView.ListViewWarehouse.X, yPosition, true);
                        }
                        vm.GetStoresByDeviceLocationCommand.Execute(null);

                        _cartService.Save();
                    }

                    var button = (Button)sender;
                }
            }
        }

        /// <summary>
        /// Triggered when the ShipToHome button is clicked and navigates to the ship to home page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ShipToHomeButton_Clicked(object sender, EventArgs e)
        {
            // Ignores a tap that MultiTapHandler treats as a repeat.
            if (await MultiTapHandler.IsMultiButtonTap()) return;

            Label label = Helpers.ViewModel.CheckEachEntryValue(MasterStack, true);

            var current = Connectivity.NetworkAccess;

            // The network check comes before the validation result is used, so the no-network
            // alert takes priority over the incomplete-address alert.
            if (current != NetworkAccess.Internet)
            {
                DisplayAlert(AppResources.NoNetworkTitle, AppResources.NoNetworkMessage, AppResources.OK);
                return;
            }

            var btn = (Button)sender;
            if (label != null)
            {
                DisplayAlert(AppResources.CompleteShippingOptionsTitle, AppResources.CompleteAddressMessage, AppResources.OK);
                return;
            }
            else
            {
                // The overlay covers the page while navigation is awaited; the early returns above
                // never show it.
                SetActivityIndicator(true);
                await _viewModel.GoToShipToHomePage();
            }
            SetActivityIndicator(false);
        }

        /// <summary>
        /// Validates the user input text
        /// </summary>
        /// <param name="sender">Sender that triggered the event</param>
        /// <param name="args">Arguments that containe the data</param>
        private void ValidateEntryText(object sender, TextChangedEventArgs args)
        {
            bool showCheckLabel = true;
            var entry = sender as Entry;
            // A blank or whitespace-only value keeps showCheckLabel true, so an emptied field
            // stays flagged. Non-blank text in fields without a behavior always counts as valid.
            if (!string.IsNullOrWhiteSpace(args.NewTextValue.Trim()))
            {
                if (entry.Equals(Email))
                {
                    showCheckLabel = !EmailBehavior.IsValid;
                }
                else if (entry.Equals(PhoneNumber))
                {
                    showCheckLabel = !PhoneNumberBehavior.IsValid;
                }
                else if (entry.Equals(MembershipNumber))
                {
                    showCheckLabel = !MembershipBehavior.IsValid;
                }
                else
                {
                    showCheckLabel = false;
                }
            }
            EntryCheck(showCheckLabel, (Entry)sender);
        }

        /// <summary>
        /// Toggles the entry check labels,
        /// </summary>
        /// <param name="showCheckLabel">Whether the entry's check label is shown</param>
        /// <param name="entry">Entry element</param>
        private void EntryCheck(bool showCheckLabel, Entry entry)
        {
            // Needs a Label whose x:Name matches the entry's ClassId, because the result is
            // dereferenced without a null check.
            var label = this.FindByName<Label>(entry.ClassId);

            label.IsVisible = showCheckLabel;
        }

        /// <summary>
        /// Toggle if the page allows user interaction
        /// </summary>
        /// <param name="isBusy">View the page or not</param>
        private void SetActivityIndicator(bool isBusy)
        {
            // Busy mode hides the form and shows the spinner layer, frame and label; passing false
            // reverses every one of these settings.
            PageStack.IsVisible = !isBusy;
            FrameLayerIndicator.IsVisible = isBusy;
            FrameLayerIndicator.IsRunning = isBusy;
            FrameLayer.IsVisible = isBusy;
            FrameLabel.IsVisible = isBusy;

            if (isBusy)
            {
                this.BackgroundColor = Color.Gray;
            }
            else
            {
                this.BackgroundColor = Color.White;
            }
        }

        /// <summary>
        /// Set the activity indicator for the WareHouse Data
        /// </summary>
        /// <param name="isBusy"></param>
        public void WarehouseActivityIndicator(bool isBusy)
        {
            // Public entry point so other code can toggle the same overlay that this page uses.
            SetActivityIndicator(isBusy);
        }

        /// <summary>
        /// Set the WareHouse button to enabled
        /// </summary>
        public void EnableWarehouseButton()
        {
            // The text colour is reset along with IsEnabled so the button looks active again.
            WarehousePickupButton.IsEnabled = true;
            WarehousePickupButton.TextColor = Color.White;
        }

    }
}
