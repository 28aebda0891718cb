/*
 * Lists the subcategories of one category for a product and opens a theme page for the tapped one.
 * The constructor takes the subcategory list straight from the category. GoToThemes builds each
 * theme page from the product and category held here, together with the subcategory the tap passed
 * in.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models.Content;
using Mobile.Views;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The subcategories of one card category; a tap opens the themes of that subcategory.
    /// </summary>
    public class ProductSubCategoriesPageViewModel : BaseViewModel
    {
        private readonly string _product;
        private readonly Category _category;
        private string _productSubCategoryTitle;

        public ProductSubCategoriesPageViewModel(string product, Category category, INavigation navigation)
        {
            Navigation = navigation;
            _product = product;
            _category = category;
            SubCategories = category.SubCategories;
            GoToThemesCommand = new Command(GoToThemes);
        }

        public IList<Category> SubCategories { get; }

        public string ProductSubCategoryTitle
        {
            get => _productSubCategoryTitle;
            set
            {
                _productSubCategoryTitle = value;
                OnPropertyChanged(nameof(ProductSubCategoryTitle));
            }
        }

        public ICommand GoToThemesCommand { get; }

        private void GoToThemes(object sender)
        {
            // The command parameter must be a Category or null, because any other type makes this
            // cast throw.
            var subCategory = (Category)sender;
            IsBusy = true;
            Navigation.PushAsync(new ProductThemePage(_product, _category, subCategory));
            IsBusy = false;
        }
    }
}
