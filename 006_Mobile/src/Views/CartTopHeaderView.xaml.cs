/*
 * Header control whose empty-cart button asks the user to confirm, then clears the cart through
 * the landing page's view model, shows the page's empty layout and refreshes the cart count.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Helpers;
using Mobile.Models;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    ///<Summary>Xamarin.Forms UserControl which has all controls for CartHeading display.</Summary>
    public partial class CartTopHeaderView : ContentView
    {
        ///<Summary>Constructor for CartTopHeaderView</Summary>
        public CartTopHeaderView()
        {
            InitializeComponent();
        }

        async void EmptyCartClicked(System.Object sender, System.EventArgs e)
        {
            // Rapid repeated taps are ignored, so only one confirmation alert opens.
            if(await MultiTapHandler.IsMultiButtonTap())
                return;

            var result = await Application.Current.MainPage.DisplayAlert(Localization.Resx.AppResources.EmptyCartAlertHeading, 
                                                                         Localization.Resx.AppResources.EmptyCartAlertBody, 
                                                                         Localization.Resx.AppResources.OK, 
                                                                         Localization.Resx.AppResources.Cancel);

            // A false result means the user chose Cancel, so the cart is left untouched.
            if (!result)
            {
                return;
            }
            
            // Clearing and the count refresh are queued on the main thread, while the empty-page
            // setup between them is called directly.
            Device.BeginInvokeOnMainThread(()=> (App.CartLandingPage.BindingContext as ViewModels.CartLandingPageViewModel).ClearCart());
            // result is always true here, since a cancelled alert has already returned.
            App.CartLandingPage.SetupCartIsEmptyPage(result);
            Device.BeginInvokeOnMainThread(()=> App.CartLandingPage.UpdateCartCount());
        }
    }
}
