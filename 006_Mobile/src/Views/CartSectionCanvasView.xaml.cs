/*
 * Displays one cart entry bound to a MobilePrint and passes its user actions to the cart landing
 * page's view model and the cart service. Quantity edits happen in two phases: TextChanged reverts
 * invalid text and treats zero as a removal request, while Unfocused commits a changed positive
 * quantity and refreshes the page totals. Cropped thumbnail bytes are filled in when the binding
 * context arrives or when a list item appears. A low-resolution warning builds a bubble tooltip on
 * demand, keeps it in _modalPopup and highlights the tapped view until the tooltip's done button
 * hides it.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Forms9Patch;
using Microsoft.AppCenter.Analytics;
using MvvmHelpers;
using Mobile.Controls;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Services.Cart;
using Button = Xamarin.Forms.Button;
using Image = Xamarin.Forms.Image;

namespace Mobile.Views
{

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CartSectionCanvasView : ContentView
    {
        /// <summary>
        /// Both services are resolved from the app container as field initializers, so the
        /// container must be configured before any instance of this view is constructed.
        /// </summary>
        private readonly ICartService _cartService = App.Container.GetInstance<ICartService>();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        /// <summary>
        /// Holds the tooltip that CreateMessage built most recently; MessageDone_Clicked hides
        /// whichever popup is stored here.
        /// </summary>
        private BubblePopup _modalPopup;
        /// <summary>
        /// Reused for each message: it is cleared and refilled with the anchor view, so showing and
        /// dismissing a tooltip toggle the highlight on the same view.
        /// </summary>
        private List<View> _viewsForToolTip = new List<View>();

        public CartSectionCanvasView ()
		{
			InitializeComponent ();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Thumbnail bytes are set only for a MobilePrint context that has none yet, so
            // rebinding a print that already has its bytes skips the work.
            if (BindingContext is MobilePrint print)
            {
                if (print.CroppedThumbnailBytes == null)
                {
                    ViewModel.SetCroppedThumbnailBytes(print);
                }
            }
        }
        private async void RemoveItem_Clicked(object sender, EventArgs e)
        {
            // A repeated tap reported by MultiTapHandler is ignored, so a quick double tap does
            // not ask for confirmation twice.
            if (await MultiTapHandler.IsMultiButtonTap() == true)
                return;

            var removePrintBtn = sender as Button;
            var mPrint = BindingContext as MobilePrint;

            // The print is removed only after the user confirms, and the removal call is posted to
            // the main thread.
            if (await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).DisplayConfirmRemoveItemMessage())
            {
                Device.BeginInvokeOnMainThread(async () => await _cartService.RemoveSingleItem(mPrint));
            }
        }

        private async void CropPrintBtn_Clicked(object sender, EventArgs e)
        {
            if (await MultiTapHandler.IsMultiButtonTap() == true)
                return;

            var cropPrintBtn = sender as Button;
            // The print comes from the button's own binding context, not from this view's.
            var mPrint = cropPrintBtn.BindingContext as MobilePrint;
            ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).CropPrint(mPrint);
        }

		void ProductListView_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
            var list = sender as Xamarin.Forms.ListView;

            if (list == null)
                return;

            // Clearing the selection after each tap leaves no row shown as selected.
            list.SelectedItem = null;
		}

        private void ProductListView_ItemAppearing(object sender, Xamarin.Forms.ItemVisibilityEventArgs e)
        {
            if (!(e.Item is MobilePrint))
                return;

            MobilePrint mPrint = e.Item as MobilePrint;
            // Unlike OnBindingContextChanged, this sets the thumbnail bytes on every appearance
            // and then has the view model check the print's resolution.
            ViewModel.SetCroppedThumbnailBytes(mPrint);
            ((CartLandingPageViewModel)BindingContext).CheckLowResolution(mPrint);
        }

        async void QuantityEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A null old value comes from the entry's first text assignment, which is not a user
            // edit.
            if (e.OldTextValue == null)
                return;
        
            if (!(sender is ImageEntry))
                return;

            if (BindingContext == null)
                return;

            var quantEntry = sender as ImageEntry;
            var print = BindingContext as MobilePrint;

            try
            {
                if (!string.IsNullOrWhiteSpace(e.NewTextValue))
                {
                    if (!Settings.IsQuantityValid(e.NewTextValue))
                    {
                        // The handler is detached while the old text is restored, so the revert
                        // does not re-enter this method.
                        quantEntry.TextChanged -= QuantityEntry_TextChanged;
                        quantEntry.Text = e.OldTextValue;
                        quantEntry.TextChanged += QuantityEntry_TextChanged;
                    }

                    // Zero is a removal request: the entry loses focus first, and if the print is
                    // not removed, the text returns to PreviousQuantity, the last committed value.
                    // Text that int.Parse rejects throws into the catch below, which only records
                    // the error.
                    if (int.Parse(e.NewTextValue) == 0)
                    {
                        quantEntry.Unfocus();
                        var removed = await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).RemovePrint(print);

                        if (!removed)
                        {
                            quantEntry.TextChanged -= QuantityEntry_TextChanged;
                            quantEntry.Text = print.PreviousQuantity;
                            quantEntry.TextChanged += QuantityEntry_TextChanged;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception, new Dictionary<string, string>{{ "CartSectionCanvasView::QuantityEntry_TextChanged", "Error" }});
            }
        }

        async void QuantityEntry_Unfocused(object sender, FocusEventArgs e)
        {
            if (!(sender is ImageEntry))
                return;

            var quantEntry = sender as ImageEntry;
            var print = BindingContext as MobilePrint;

            try
            {
                // Text that matches the last committed quantity has nothing to commit.
                if (quantEntry.Text.Equals(print.PreviousQuantity))
                    return;

                // Only a quantity above zero is committed. For example, "3" sets RelativeQuantity
                // to 3 and PreviousQuantity to "3", then recalculates the page totals. Any other
                // text is left as typed.
                if (Settings.IsQuantityGreaterThanZero(quantEntry.Text))
                {
                    print.RelativeQuantity = int.Parse(quantEntry.Text);
                    print.PreviousQuantity = quantEntry.Text;
                    App.CartLandingPage.UpdateTotals();
                    return;
                }
            }
            catch (Exception exception)
            {
                _telemetryService.TrackError(exception, new Dictionary<string, string> { { "CartSectionCanvasView::QuantityEntry_Unfocused", "Error" } });
            }
        }

        internal void SetItemSource(ObservableRangeCollection<MobilePrint> observableRangeCollection)
        {
        }

        internal void SetProductTitle(string v)
        {
        }

        private void LowResolutionWarning_OnClicked(object sender, EventArgs e)
        {
            // Only a View sender can anchor the bubble.
            if(sender is View)
                {
                var view = sender as View;
                this.CreateMessage(AppResources.ResolutionWarningMessage, view);
            }
        }

        private void CreateMessage(string warningMessage, View view)
        {
            Forms9Patch.Button toolTipDismissBtn = new Forms9Patch.Button
            {
                Padding = 5,
                Text = AppResources.TooltipDoneCommand,
                TextColor = Color.FromHex("#3071A9"),
                OutlineColor = Color.White,
                FontSize = 13,
                FontFamily = "Roboto",
                WidthRequest = 50,
                AutomationId = AppResources.TooltipDoneCommand
            };
            // The done button is the handler that hides this tooltip and removes the highlight.
            toolTipDismissBtn.Clicked += MessageDone_Clicked;
                              
            Forms9Patch.Label messageLabel = new Forms9Patch.Label()
            {
                Text = warningMessage,
                FontSize = 16.5,
                FontFamily = "Roboto",
                TextColor = Color.FromHex("#5F5F5F"),
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 230,
                AutoFit = AutoFit.Width,
            };

            BoxView verticalLine = new BoxView()
            {
                HeightRequest = 41,
                WidthRequest = 1, 
                Color = Color.FromHex("#5F5F5F"),
                Margin = new Thickness(0),
            };

            // The bubble points right at the tapped view. Touches on the page overlay do not
            // cancel it, so the done button is the way to dismiss it.
            BubblePopup toolTip = new BubblePopup(view)
            {
                Padding = 10,
                Margin = 10,
                PointerLength = 8,
                OutlineRadius = 3,
                PointerTipRadius = 0,
                WidthRequest = 350,
                PageOverlayColor = Color.Transparent,
                CancelOnPageOverlayTouch = false,
                PointerDirection = PointerDirection.Right,
                PreferredPointerDirection = PointerDirection.Right,
                Content = new Xamarin.Forms.StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { messageLabel, verticalLine, toolTipDismissBtn}
                }
                
            };
            toolTip.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            // Screen readers receive the message and the button text joined by a hyphen.
            toolTip.SetValue(AutomationProperties.HelpTextProperty, $"{messageLabel.Text}-{toolTipDismissBtn.Text}");

            toolTip.IsVisible = true;

            // Only the current anchor is highlighted; views from an earlier tooltip are dropped
            // from the list.
            _viewsForToolTip.Clear();
            _viewsForToolTip.Add(view);
            ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).ToggleHighLight(_viewsForToolTip, true);

            _modalPopup = toolTip;
        }

        private void MessageDone_Clicked(object sender, EventArgs e)
        {
            // Hides the stored popup and turns off the highlight on the views CreateMessage
            // recorded.
            _modalPopup.IsVisible = false;
            ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).ToggleHighLight(_viewsForToolTip, false);
        }
    }
}
