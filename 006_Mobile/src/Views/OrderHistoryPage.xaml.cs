/*
 * Shows the signed-in user's order history and opens a chosen order. The constructor builds the
 * view model, binds it and fills static labels. Each time the page appears, the history is
 * reloaded through the view model's command. Tapping an order covers the page with a busy overlay,
 * loads that order's details, pushes an order page, then restores the view.
 */
using Mobile.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderHistoryPage : ContentPage
    {
        public ListView orderList { get; set; }
        private string lastSelectedOrderId { get; set; }
        OrderHistoryPageViewModel orderHistoryPageViewModel = null;

        public OrderHistoryPage()
        {
            InitializeComponent();
            orderHistoryPageViewModel = new OrderHistoryPageViewModel();
            Title = orderHistoryPageViewModel.Title;
            BindingContext = orderHistoryPageViewModel;

            // The cart toolbar icon is set up only when the tenant has one or more product types.
            if (App.TenantContext.GetProductTypes().Count > 0)
            {
                Helpers.ViewModel.SetupCartIcon(this, CartToolbarItem);
            }

            ShopNowButtonFlow.BindingContext = new CommonViewModel();
            NoOrderLabel.Text = Localization.Resx.AppResources.NoPreviousOrder;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so coming back from an order page refreshes the list.
            orderHistoryPageViewModel.GetOrderHistoryCommand.Execute(null);
        }

        private async void OrderHistory_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Ignores taps while a previous tap is still loading or navigating.
            if (IsBusy == true)
                return;

            try
            {
                IsBusy = true;
                FrameLayerIndicator.IsVisible = true;
                FrameLayerIndicator.IsRunning = true;
                FrameLayer.IsVisible = true;
                FrameLabel.IsVisible = true;
                PageStack.IsVisible = false;
                orderHistoryPageViewModel.OverlayColor = Color.Gray;

                if (sender is ListView lstView)
                {
                    var selectedOrder = lstView.SelectedItem as OrderViewModel;
                    orderHistoryPageViewModel.lastSelectedOrderId = selectedOrder.RollId;
                    // The selected order is read before clearing, since it is used afterwards.
                    lstView.SelectedItem = null;

                    await selectedOrder.GetDetailsForOrder();
                    await Navigation.PushAsync(new OrderPage(selectedOrder, false, true));
                }
            }
            finally
            {
                // Runs even if loading or navigation throws, so the page is never left hidden or
                // busy.
                IsBusy = false;

                FrameLayer.IsVisible = false;
                PageStack.IsVisible = true;
                orderHistoryPageViewModel.OverlayColor = Color.White;
            }
        }
    }
}
