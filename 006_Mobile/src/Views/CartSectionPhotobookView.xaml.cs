/*
 * Drives one photobook row in the cart, with its BindingContext expected to be a MobilePrint. The
 * edit button opens the native photobook editor for the print's template. The remove button, and
 * typing a quantity of zero, both ask for confirmation through the cart landing page's view model,
 * then remove the item through the cart service on the main thread. Leaving the quantity entry
 * commits a valid quantity, or falls back to the minimum, and refreshes the page totals.
 */
using System;
using System.Collections.Generic;
using Bradetec.Libraries.Telemetry.Interfaces;
using MvvmHelpers;
using Mobile.Helpers;
using Mobile.Models;
using Mobile.Services.Cart;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Interfaces;
using Mobile.Controls;

namespace Mobile.Views
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartSectionPhotobookView : ContentView
    {
        /// <summary>
        /// Resolved from App.Container when the view is constructed, so the container must be ready
        /// before any instance is created.
        /// </summary>
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

        public CartSectionPhotobookView()
        {
            InitializeComponent();
        }

        async void EditPhotobook(object sender, EventArgs e)
        {
            // Returns early when MultiTapHandler reports a repeated tap, so a quick double tap
            // does not act twice.
            if (await MultiTapHandler.IsMultiButtonTap()) return;

            Xamarin.Forms.Button editButton = sender as Xamarin.Forms.Button;
            var mPrint = BindingContext as MobilePrint;

            int Id = 0;
            // The template name is read as an integer id; text that does not parse leaves Id at 0,
            // e.g. "12" gives 12 and "abc" gives 0.
            int.TryParse(mPrint.Template.Name, out Id);

            // Set before the native editor call, so App.WorkingProduct holds this row's product by
            // then.
            App.WorkingProduct = mPrint.Product;
            DependencyService.Get<INativePages>().EditPhotobook(Id);

        }

        internal void SetItemSource(ObservableRangeCollection<MobilePrint> observableRangeCollection)
        {

        }

        async void RemoveItem_Clicked(object sender, EventArgs e)
        {
            if (await MultiTapHandler.IsMultiButtonTap()) return;

            Xamarin.Forms.Button removePrintBtn = sender as Xamarin.Forms.Button;
            var mPrint = BindingContext as MobilePrint;
            // The item is removed only when the dialog returns true.
            if (await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).DisplayConfirmRemoveItemMessage())
            {
                Device.BeginInvokeOnMainThread(() => _cartService.RemoveSingleItem(mPrint).Wait());
            }
        }

        async void Qty_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Skips changes from a null text, as when the entry is first filled.
            if (e.OldTextValue == null) return;
            if (!(sender is ImageEntry)) return;

            if (BindingContext == null)
                return;
            var quantEntry = sender as ImageEntry;
            var print = BindingContext as MobilePrint;

            try
            {
                if (!string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    // Only zero is handled here; other values wait for Qty_Unfocused. Text such as
                    // "1a" makes int.Parse throw, and the catch sends it to telemetry.
                    if (int.Parse(e.NewTextValue) == 0)
                    {
                        quantEntry.Unfocus();

                        if (await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).DisplayConfirmRemoveItemMessage())
                        {
                            Device.BeginInvokeOnMainThread(() => _cartService.RemoveSingleItem(print).Wait());
                        }
                        else
                        {
                            // The handler is detached while the old text is restored, so the
                            // restore does not re-enter this method.
                            quantEntry.TextChanged -= Qty_TextChanged;
                            quantEntry.Text = e.OldTextValue;
                            quantEntry.TextChanged += Qty_TextChanged;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string>
                {
                    { "Method", "CartSectionPrintView::Qty_TextChanged"},
                    { "ClientId", string.Format("{0}", App.InstallId)}
                });
            }
            finally
            {

            }
        }

        void Qty_Unfocused(object sender, FocusEventArgs e)
        {

            ImageEntry quantityEntry = sender as ImageEntry;
            MobilePrint print = BindingContext as MobilePrint;

            // Unchanged text since the last commit skips the update; PreviousQuantity is refreshed
            // at the end.
            if (quantityEntry.Text.Equals(print.PreviousQuantity)) return;

            int parsedQTY;
            // With MinQTY 2, the text "1" fails this test, so RelativeQuantity and the text both
            // become 2.
            if (Settings.IsQuantityValid(quantityEntry.Text, out parsedQTY) && parsedQTY >= print.MinQTY)
            {
                print.RelativeQuantity = parsedQTY;
            }
            else
            {
                print.RelativeQuantity = print.MinQTY;
                quantityEntry.Text = print.MinQTY.ToString();
            }

            App.CartLandingPage.UpdateTotals();
            print.PreviousQuantity = quantityEntry.Text;
        }

        void PhotobookListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var list = sender as ListView;
            if (list == null) return;

            // Clearing the selection leaves no row highlighted after a tap.
            list.SelectedItem = null;
        }
    }
}
