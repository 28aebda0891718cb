using Mobile.Models;
using Mobile.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// Quantity steps of a card in the cart: a tapped step becomes the selection, Apply sets the
    /// card's quantity, Cancel leaves it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuantityPopupPage : PopupPage
    {
        readonly QuantityPopupPageViewModel _viewModel;

        public QuantityPopupPage(MobilePrint print)
        {
            InitializeComponent();
            _viewModel = new QuantityPopupPageViewModel(Navigation, print);
            BindingContext = _viewModel;
        }

        private void QuantityList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            _viewModel.SetSelectedItemCommand.Execute(null);
        }
    }
}
