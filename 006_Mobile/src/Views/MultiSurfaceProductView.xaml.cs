/*
 * Displays one cart entry bound to a MobilePrint and routes its gestures to cart actions. Tapping
 * opens a quantity popup for the print, Remove asks the cart landing page's view model to confirm
 * before the cart service drops the item, and Edit hands the print to that same view model for
 * cropping.
 */
using System;
using Mobile.Models;
using Mobile.Services.Cart;
using Mobile.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultiSurfaceProductView : ContentView
    {
        /// <summary>
        /// Resolved from the app container once per view instance, when the view is constructed.
        /// </summary>
        readonly ICartService _cartService = App.Container.GetInstance<ICartService>();


        public MultiSurfaceProductView()
        {
            InitializeComponent();


        }


        void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            var print = BindingContext as MobilePrint;
            Navigation.PushPopupAsync(new QuantityPopupPage(print));
        }

        async void Remove_Clicked(object sender, System.EventArgs e)
        {
            var btn = sender as Button;
            var mPrint = (BindingContext as MobilePrint);
            // The cast requires the cart landing page's BindingContext to be a
            // CartLandingPageViewModel, and the item is removed only when the confirmation returns
            // true.
            if (await ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).DisplayConfirmRemoveItemMessage())
            {
                Device.BeginInvokeOnMainThread(() => _cartService.RemoveSingleItem(mPrint).Wait());
            }
        }
        async void Edit_Clicked(object sender, System.EventArgs e)
        {
            var btn = sender as Button;
            // The print comes from the button's own BindingContext, not from the view's.
            var mPrint = btn.BindingContext as MobilePrint;
            ((CartLandingPageViewModel)App.CartLandingPage.BindingContext).CropPrint(mPrint);
        }
    }
}
