/*
 * Shows and edits one quantity shared by every print of a single size in the cart. The entry shows
 * a number only when every photo in the cart has prints of this size, all at the same quantity;
 * otherwise it is left blank. Edits reach the cart through two paths: TextChanged handles a typed
 * zero by asking to confirm removal, and Unfocused sends a valid quantity to
 * App.CartLandingPage.SetGlobalQuantity and then refreshes prices and totals. The handlers are
 * detached whenever code writes to the entry, so those writes do not re-enter them. The product
 * used when saving comes from BindingContext, not from the size passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Controls;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class CartPrintGlobalQuantity : ContentView
    {
        /// <summary>
        /// Services are resolved from the app container when each instance is created.
        /// </summary>
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        private readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();

        /// <summary>
        /// Cart prints are matched to this size by comparing their Product to this value with ==.
        /// </summary>
        private Product _printSize = null;
        /// <summary>
        /// Only the two-argument constructor sets this; the other one leaves it null.
        /// </summary>
        private CartLandingPageViewModel _cartViewModel = null;
        private string _previousQuantity { get; set; } = null;

        public CartPrintGlobalQuantity(Product size, CartLandingPageViewModel cartViewModel)
        {
            this.InitializeComponent();

            _printSize = size;
            _cartViewModel = cartViewModel;

            // The label shows the product's short description in the current app culture.
            GlobalSizeLabel.Text = size.GetDescription("ShortDescription", App.CultureInfo.Name);

            this.SetEventHandlers(true);
            // SetPrintQuantity detaches and reattaches the handlers itself, so calling it here
            // after attaching them is harmless.
            this.SetPrintQuantity();
        }

        public CartPrintGlobalQuantity(Product size)
        {
            this.InitializeComponent();

            _printSize = size;

            GlobalSizeLabel.Text = size.GetDescription("ShortDescription", App.CultureInfo.Name);

            this.SetEventHandlers(true);
            this.SetPrintQuantity();
        }

        /// <summary>
        /// The finalizer detaches the entry's handlers.
        /// </summary>
        ~CartPrintGlobalQuantity()
        {
            this.SetEventHandlers(false);
        }

        public void SetPrintQuantity()
        {
            try
            {
                // Handlers are detached first so that writing PrintQuantity.Text below does not
                // fire TextChanged or Unfocused.
                this.SetEventHandlers(false);

                IEnumerable<MobilePrint> printsOfSize = _cartService.CurrentCart.GetItemsOfType(ProductType.Print).Where(p => p.Product == _printSize);
                List<MobilePrint> list = _cartService.CurrentCart.GetItemsOfType(ProductType.Print);
                int numberOfPhotos = list.Select(p => p.FirstPhoto).Distinct().Count();

                IEnumerable<int> quantitiesOfSize = printsOfSize.Select(p => p.RelativeQuantity).Distinct();

                int photoCountOfSize = printsOfSize.Select(p => p.FirstPhoto).Distinct().Count();
                // For example, if the cart holds prints of photos A, B and C, and this size exists
                // only for A and B at quantity 2, the size has 2 photos against 3 in the cart, so
                // the entry is blank.
                if (quantitiesOfSize.Count() != 1 || numberOfPhotos != photoCountOfSize) // not same quantity on all photos for same size
                {
                    PrintQuantity.Text = string.Empty;
                }
                else
                {
                    PrintQuantity.Text = quantitiesOfSize.First().ToString();
                }
            }
            catch (Exception) // no print of that size
            {
                // On any error the entry is blank rather than showing a stale value.
                PrintQuantity.Text = string.Empty;
            }
            finally
            {
                // The accessibility name and help text are built from the label and the entry
                // text, and they are set even when the lookup failed.
                this.StackPrintGlobal.SetValue(AutomationProperties.NameProperty, AppResources.PrintSize + GlobalSizeLabel.Text);
                this.StackPrintGlobal.SetValue(AutomationProperties.HelpTextProperty, AppResources.Qty + PrintQuantity.Text);
                this.StackPrintGlobal.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                this.SetEventHandlers(true);
            }
        }

        private void SetEventHandlers(bool setEvent)
        {
            if (setEvent)
            {
                // Detaching before attaching keeps each handler subscribed only once, because +=
                // on its own would add a duplicate.
                this.SetEventHandlers(false);
                PrintQuantity.TextChanged += this.PrintQuantity_TextChanged;
                PrintQuantity.Unfocused += this.PrintQuantity_Unfocused;
            }
            else
            {
                PrintQuantity.Unfocused -= this.PrintQuantity_Unfocused;
                PrintQuantity.TextChanged -= this.PrintQuantity_TextChanged;
            }
        }

        private async void PrintQuantity_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.OldTextValue == null) // Only when user change values (not when the QuantityEntry value is changed in code)
            {
                return;
            }

            if (!(sender is ImageEntry))
            {
                return;
            }

            if (this.BindingContext == null) // This function is called when popup is closed
            {
                return;
            }

            try
            {
                if (!string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    // Invalid text is replaced by the previous value with the handlers detached,
                    // but the zero check below still reads NewTextValue; when that value is not
                    // numeric, int.Parse throws and the catch reports it.
                    if (Settings.IsQuantityValid(e.NewTextValue, out int qty) == false)
                    {
                        this.SetEventHandlers(false);
                        PrintQuantity.Text = e.OldTextValue;
                        this.SetEventHandlers(true);
                    }

                    // A quantity of zero means removal: Cancel reloads the shown quantity from the
                    // cart, and OK sends qty to SetGlobalQuantity for the product in
                    // BindingContext.
                    if (int.Parse(e.NewTextValue) == 0)
                    {
                        Product p = (Product)this.BindingContext;

                        bool remove = await _dialogService.ShowMessage(AppResources.WishToContinue, AppResources.RemoveCartItemConfirm, AppResources.OK, AppResources.Cancel, null);
                        if (!remove)
                        {
                            this.SetPrintQuantity();
                            return;
                        }

                        await App.CartLandingPage.SetGlobalQuantity(p, qty);
                    }
                }
            }
            catch (Exception ex)
            {
                // The handler is async void, so errors are only sent to telemetry, keyed by the
                // handler's name.
                _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "CartPrintGlobalQuantity::PrintQuantity_TextChanged", "Error" } });
            }
        }

        private async void PrintQuantity_Unfocused(object sender, FocusEventArgs e)
        {
            try
            {
                // Even when this early return is taken, the outer finally still recalculates the
                // price and totals.
                if (PrintQuantity.Text.Equals(_previousQuantity))
                {
                    return;
                }

                Product p = (Product)this.BindingContext;

                // Invalid text is reset from the cart's current state and nothing is saved.
                if (Settings.IsQuantityValid(PrintQuantity.Text, out int qty) == false)
                {
                    this.SetPrintQuantity();
                    return;
                }

                try
                {
                    // The handlers stay detached while the cart is updated, and the finally
                    // reattaches them even if the save throws.
                    this.SetEventHandlers(false);
                    await App.CartLandingPage.SetGlobalQuantity(p, qty);
                }
                finally
                {
                    this.SetEventHandlers(true);
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string>() { { "CartPrintGlobalQuantity::PrintQuantity_Unfocused", "Error" } });
            }
            finally
            {
                // Whatever happened above, including each early return, the unit price of the
                // first print cell is recalculated and the totals are refreshed, as long as the
                // cart holds a print.
                if (_cartService.CurrentCart.CartCells.Count(c => c is MobilePrint && (c as MobilePrint).ProductType == ProductType.Print) > 0)
                {
                    MobilePrint print = _cartService.CurrentCart.CartCells.First(c => c is MobilePrint && (c as MobilePrint).ProductType == ProductType.Print) as MobilePrint;
                    if (print != null)
                    {
                        _cartService.CurrentCart.UpdateUnitPrice(print);
                        _cartService.RefreshTotals();
                    }
                }
            }
        }
    }
}
