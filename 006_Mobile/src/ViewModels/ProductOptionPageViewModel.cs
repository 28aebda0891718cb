using System.Windows.Input;
using Mobile.Controls;
using Mobile.Extensions;
using Mobile.Views;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The products (sizes) of one product type; a tap makes the product the working product and
    /// opens the photo sources.
    /// </summary>
    public class ProductOptionPageViewModel : BaseViewModel
    {
        public ProductOptionPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
            GoToImageSourceCommand = new Command(GoToImageSource);
        }

        public ICommand GoToImageSourceCommand { get; }

        private async void GoToImageSource(object sender)
        {
            var productBlock = (ProductBlock)sender;
            App.WorkingProduct = productBlock.Product;
            await App.MainNavgation.PushAsyncSingle(new ImageSourcePage(ChoosePhotoActions.ProductEdit), false);
        }
    }
}
