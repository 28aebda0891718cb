using Mobile.Helpers;
using Mobile.ViewModels;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// Opened from a home page tile, for App.WorkingProduct's type.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductLandingPage : BasePage
    {
        public ProductLandingPage()
        {
            InitializeComponent();
            BindingContext = new ProductLandingPageViewModel(Navigation);
            ViewModel.SetupCartIcon(this, CartToolbarItem);
        }
    }
}
