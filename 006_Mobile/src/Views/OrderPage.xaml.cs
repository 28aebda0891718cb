/*
 * Shows one order's details. The constructor wraps the order in an OrderDetailsPageViewModel that
 * becomes the page's binding context and sets the back-button and finish-control visibility.
 * UpdatePrices passes the order's items and totals to a separate VerifyOrderPageViewModel and
 * copies its computed texts into the summary controls.
 */
namespace Mobile.Views
{
    using Mobile.Converters;
    using Mobile.Helpers;
    using Mobile.ViewModels;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderPage
    {
        private VerifyOrderPageViewModel _viewModelContext;

        /// <summary>
        /// hideFinishButton defaults to true, so callers must pass false to reveal the finish
        /// control.
        /// </summary>
        public OrderPage(OrderViewModel order, bool hideBackButton = false, bool hideFinishButton= true)
        {
            // Created before UpdatePrices runs, because that method fills it and reads from it.
            _viewModelContext = new VerifyOrderPageViewModel();
            InitializeComponent();
            if(hideBackButton)
            {
                ContentPageHelper.SetBackButtonVisibility(false);
            }
            else
            {
                ContentPageHelper.SetBackButtonVisibility(true);
            }
            // This only ever sets IsVisible to true; otherwise the control keeps the visibility
            // set in markup.
            if(!hideFinishButton)
            {
                CompleteWorkflow.IsVisible = true;
            }
            ViewModel.SetupCartIcon(this, CartToolbarItem);
            var model = new OrderDetailsPageViewModel(order);
            UpdatePrices(model);
            _viewModelContext.PromoEntryVisible = false;
            BindingContext = model;
            Title = model.Title;
            CompleteWorkflow.BindingContext = new CommonViewModel();
        }

        private void UpdatePrices(OrderDetailsPageViewModel model)
        {
            if (model.OrderItems != null)
            {
                _viewModelContext.UpdateOrderItems(model.OrderItems);
                // If the items are null or empty, every summary control is left as it is.
                if(_viewModelContext.OrderItems.Count != 0)
                {
                    summary.BindingContext = _viewModelContext;
                    _viewModelContext.UpdatePrices(model.Order);

                    // Promo title and text appear only when the order has discounts; the
                    // code-entry container is hidden in either case.
                    if (model.HasDiscounts)
                    {
                        summary.PromoCodeTitle.IsVisible = true;
                        summary.PromoCodeText.IsVisible = true;
                    }
                    else
                    {
                        summary.PromoCodeTitle.IsVisible = false;
                        summary.PromoCodeText.IsVisible = false;
                    }
                    summary.EntryContainer.IsVisible = false;

                    // These values are copied once, after UpdatePrices computes them, and nothing
                    // here refreshes them later.
                    summary.SubTotalText.Text = _viewModelContext.SubTotalText;
                    summary.TaxText.Text = _viewModelContext.TaxText;
                    summary.PromoCodeText.Text = _viewModelContext.PromoCodeText;
                    summary.Shiplabel.IsVisible = _viewModelContext.HasShipping;
                    summary.ShipText.IsVisible = _viewModelContext.HasShipping;
                    summary.ShipText.Text = _viewModelContext.ShippingText;
                    summary.OrderShippingMethodText.Text = _viewModelContext.ShippingMethodText;
                    summary.TotalText.Text = _viewModelContext.TotalText;
                }
            }
        }
    }
}
