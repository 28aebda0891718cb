/*
 * Loads the compiled XAML, creates a view model from the product, the category title and this
 * page's Navigation, then makes that view model the page's binding source.
 */
using Mobile.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductCategoriesPage : ContentPage
    {
        private ProductCategoriesPageViewModel _viewModel;

        public ProductCategoriesPage(string product, string productCategoryTitle)
        {
            InitializeComponent();

            _viewModel = new ProductCategoriesPageViewModel(product, Navigation, productCategoryTitle);
            // Bindings declared in the XAML resolve against this view model.
            BindingContext = _viewModel;
        }
    }
}
