/*
 * Code-behind for a page built from an order-data string, which it hands with a localized title to
 * a new view model that becomes the binding context; when the page first appears, it asks that
 * view model to load the order's item details.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Mobile.ViewModels;
using Mobile.Localization.Resx;
using Mobile.Helpers;

namespace Mobile.Views
{
    /// <summary>
    /// This is the Order Cancellation to display our placed Orders.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderCancellationPage : BasePage
    {
        #region - Private Variables -

        private OrderCancellationPageViewModel _viewModel;

        #endregion

        #region - Contructor -

        public OrderCancellationPage(string orderData)
        {
            InitializeComponent();

            _viewModel = new OrderCancellationPageViewModel(orderData, AppResources.OrderCancellationPageTitle);

            BindingContext = _viewModel;
        }
        #endregion

        #region - Page Life Cycle -

        /// <summary>
        /// Cleared only after the first load finishes, so later appearances, such as returning to
        /// this page, skip loading the item details again.
        /// </summary>
        private bool _isInitialBuild = true;

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (_isInitialBuild)
            {
                await _viewModel.GetItemDetailsForOrder();

                _isInitialBuild = false;
            }
        }
        #endregion
    }
}
