/*
 * Builds a page showing a category's subcategories: the constructor loads the XAML, creates a view
 * model from the product, category and this page's navigation, binds it, then sets its title from
 * the category name.
 */
namespace Mobile.Views {
    using System.Runtime.CompilerServices;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ProductSubCategoriesPage : global::Xamarin.Forms.ContentPage {
        
        private global::Mobile.ViewModels.ProductSubCategoriesPageViewModel _viewModel;
        
        public ProductSubCategoriesPage(string product, Bradetec.Libraries.Common.Models.Content.Category category) {
            this.InitializeComponent();
            // Passing this page's Navigation lets the view model push further pages itself.
            this._viewModel = new Mobile.ViewModels.ProductSubCategoriesPageViewModel(product, category, this.Navigation);
            this.BindingContext = this._viewModel;
            // Dereferences category, so a null category throws here if not earlier.
            this._viewModel.ProductSubCategoryTitle = category.Name;
        }
    }
}
