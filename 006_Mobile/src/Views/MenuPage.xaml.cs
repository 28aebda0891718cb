using Mobile.Models;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// The side menu (master page): tapping an item runs MenuPageItemClickCommand and closes the
    /// menu.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuPage : ContentPage
    {
        readonly MenuPageViewModel _viewModel;

        public MenuPage()
        {
            InitializeComponent();
            // A master page must have a title.
            Title = MenuPageViewModel.ViewTitle;
            _viewModel = new MenuPageViewModel();
            BindingContext = _viewModel;
        }

        private void MenuItemsListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            MenuItemsListView.SelectedItem = null;
            if (!(e.Item is MenuPageItem item))
                return;

            if (App.MasterDetail != null)
                App.MasterDetail.IsPresented = false;
            _viewModel.MenuPageItemClickCommand.Execute(item);
        }
    }
}
