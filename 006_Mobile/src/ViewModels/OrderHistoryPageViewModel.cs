/*
 * Loads the client's order history into a bindable list of order wrappers and drives the page's
 * busy flag and overlay colour around the load. The page runs GetOrderHistoryCommand, which awaits
 * GetOrders. GetOrders clears the list, fetches the orders and fills the list, then asks the view
 * to scroll back to lastSelectedOrderId if one is set. Last, it clears IsBusy and turns the
 * overlay from gray to white. ScrollToCommand and lastSelectedOrderId are not set here; they come
 * from whoever owns the view model.
 */
using Mobile.Models.Functions;
using Mobile.Services.Order;
using MvvmHelpers;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class OrderHistoryPageViewModel : BaseViewModel
    {
        private readonly IOrderHistoryService _orderService = App.Container.GetInstance<IOrderHistoryService>();
        private bool _isBusy;
        private Color _overlayColor = Color.Gray;
        private Color _baseColor = Color.White;

        public ObservableRangeCollection<OrderViewModel> Orders { get; set; }
        public Command GetOrderHistoryCommand;
        public string Title { get; }

        public string lastSelectedOrderId { get; set; }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public Color OverlayColor
        {
            get { return _overlayColor; }
            set
            {
                // Skips the change notification when the colour is unchanged, so setting white a
                // second time raises no second update.
                if (value == _overlayColor)
                    return;

                _overlayColor = value;
                OnPropertyChanged(nameof(OverlayColor));
            }
        }

        public System.Windows.Input.ICommand ScrollToCommand { get; set; }

        public bool NoPreviousOrders { get; set; }

        public OrderHistoryPageViewModel()
        {
            Title = Localization.Resx.AppResources.OrderStatusTitle;
            Orders = new ObservableRangeCollection<OrderViewModel>();
            // Starts busy so the page shows its loading state before the first GetOrders call.
            IsBusy = true;
            GetOrderHistoryCommand = new Command(async () =>
            {
                try
                {
                    await GetOrders();
                }
                catch (Exception)
                {
                    // A failed load would otherwise leave the page busy and gray; this resets both
                    // so the page becomes usable again.
                    IsBusy = false;
                    OverlayColor = _baseColor;
                }
            });
        }

        public async Task GetOrders()
        {
            IsBusy = true;
            // Clearing first means a reload never appends to the previous results.
            Orders.Clear();

            var result = await _orderService.GetOrderHistory(App.MobileApp.ClientDetails);
            // True when the service returns null or an empty Orders list; a result with three
            // orders gives false and the list is filled.
            NoPreviousOrders = result == null || !result.Orders.Any();

            if (!NoPreviousOrders)
            {
                if (result != null)
                {
                    var orderVm = result.Orders.Select(order => new OrderViewModel(order));

                    Orders.AddRange(orderVm, NotifyCollectionChangedAction.Add);

                    // scroll to the last selected order.
                    if (!string.IsNullOrWhiteSpace(lastSelectedOrderId))
                    {
                        // Matches on RollId, which is the wrapped order's OrderId; only the first
                        // match is scrolled to.
                        var list = Orders.Where(o => o.RollId == lastSelectedOrderId);

                        if (list.Count() > 0)
                        {
                            var target = list.First();
                            ScrollToCommand.Execute(target);
                        }
                    }
                }
            }

            // NoPreviousOrders has a plain auto-property setter, so its change is announced by
            // hand once its value is final.
            OnPropertyChanged("NoPreviousOrders");
            IsBusy = false;

            OverlayColor = _baseColor;
        }
    }
}
