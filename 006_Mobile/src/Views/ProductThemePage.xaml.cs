/*
 * Shows the content themes for one product and sub-category and opens the next page for a tapped
 * theme. The constructor builds and binds the view model, then sets the title from the
 * sub-category name. Tapping a theme passes it to the view model for navigation.
 */
using DLToolkit.Forms.Controls;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.ViewModels;
using MvvmHelpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Theme = Bradetec.Libraries.Common.Models.Content.Theme;



namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductThemePage : BasePage
    {
        ProductThemePageViewModel _viewModel;

        /// <summary>
        /// Reads the view model's searching collection, so it is only valid after the constructor
        /// has assigned _viewModel.
        /// </summary>
        public ObservableRangeCollection<Bradetec.Libraries.Common.Models.Content.Theme> Themes => _viewModel.ContentThemesSearching;

        public ProductThemePage(string product, Bradetec.Libraries.Common.Models.Content.Category category, Bradetec.Libraries.Common.Models.Content.Category subCategory)
        {
            InitializeComponent();

            // Only the two category codes reach the view model, and both categories must be
            // non-null because their Code is read.
            _viewModel = new ProductThemePageViewModel(Navigation, product, category.Code, subCategory.Code);
            BindingContext = _viewModel;

            ViewModel.SetupCartIcon(this, CartToolbarItem);

            NoResultsLabel.Text = AppResources.NoThemeResults;
            _viewModel.CategoryTitle = subCategory.Name;
        }

        void FlowListView_OnFlowItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The tapped item must be a Theme, or this cast throws InvalidCastException.
            var chosenItem = (Theme)e.Item;

            _viewModel.NavigateToNextPage(chosenItem);
        }
    }
}
