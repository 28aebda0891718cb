/*
 * Page that binds a product landing view model to its own navigation and pushes either the cart
 * page or a photo-source page for product editing from its click handlers.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.ViewModels;
using Mobile.Helpers;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PrintLandingPage : ContentPage
	{
		public PrintLandingPage ()
		{
            InitializeComponent();
            this.SetupCartIcon(CartToolbarItem);
            BindingContext = new ProductLandingPageViewModel(Navigation);
        }

        async void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            // Record the cart visit before awaiting navigation, so it stays set even if the push
            // fails.
            Settings.UserHasBeenToCart = true;
            await Navigation.PushAsync(App.CartLandingPage);
        }
        async void ProductCreationButton_Clicked(object sender, EventArgs e)
        {
            // A fresh page is built per click.
            await Navigation.PushAsync(new ImageSourcePage(ChoosePhotoActions.ProductEdit));
        }
    }
}
