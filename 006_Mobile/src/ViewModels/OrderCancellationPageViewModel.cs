/*
 * Lists the items of one order so the user can choose which to cancel. The constructor
 * deserializes the order data and keeps its ID. GetItemDetailsForOrder must then be awaited to
 * fetch item groups from the order details service and build OrderItems by matching item GUIDs
 * against the deserialized order. The cancel command takes the selected items, warns about and
 * deselects those that cannot be cancelled, asks for confirmation with a list of SKUs, then sends
 * the item IDs to the cancel service and pops the page.
 */
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Order;
using Mobile.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
	public class OrderCancellationPageViewModel : CommonViewModel
	{
		private readonly IDialogService _dialogService = App.Container.GetInstance<IDialogService>();
		private readonly ILoadingPageService _loadingPageService = DependencyService.Get<ILoadingPageService>();
		private readonly IOrderCancelService _orderCancelService = App.Container.GetInstance<IOrderCancelService>();
		private readonly IOrderDetailsService _orderDetailsService = App.Container.GetInstance<IOrderDetailsService>();
		private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

		/// <summary>
		/// Null until GetItemDetailsForOrder completes; the cancel command reads the selection from
		/// it.
		/// </summary>
		private IList<OrderForCancellation> _orderItems;
		private string _pageTitle;
		private readonly string _orderID;
		private readonly Bradetec.Libraries.Common.Models.Order.JALVIBEXOrder _jalvibexOrder;
		private ICollection<OrderItemGroup> _orderItemGroups;

		public IList<OrderForCancellation> OrderItems
		{
			get => _orderItems;
			set
			{
				_orderItems = value;
				OnPropertyChanged(nameof(OrderItems));
			}
		}

		public string PageTitle
		{
			get => _pageTitle;
			set
			{
				_pageTitle = value;
				OnPropertyChanged(nameof(PageTitle));
			}
		}

		/// <summary>
		/// Each get returns a new Command; tapping a row toggles IsSelected on the item passed as
		/// the command parameter.
		/// </summary>
		public ICommand OrderItemCheckboxTappedCommand
		{
			get
			{
				return new Command<OrderForCancellation>((e) => OrderItemCheckBoxTapped(e));
			}
		}

		public ICommand GoToPreviousPageCommand
		{
			get
			{
				return new Command(async () => await GoToPreviousPage());
			}
		}

		public ICommand CancelSelectedOrderCommand
		{
			get
			{
				return new Command(async () =>
				{
					// The selection is read from OrderItems at the moment the command runs.
					var selectedOrderItems = OrderItems.Where(x => x.IsSelected).ToList();
					selectedOrderItems = selectedOrderItems == null ? new List<OrderForCancellation>() : selectedOrderItems;
					await CancelSelectedOrderItems(selectedOrderItems);
				});
			}
		}

		/// <summary>
		/// orderData is the serialized order; its OrderInformation.ID is the order ID later sent to
		/// both the details and the cancel services.
		/// </summary>
		public OrderCancellationPageViewModel(string orderData,string pageTitle)
		{
			PageTitle = pageTitle;
			_jalvibexOrder = JALVIBEXOrderHelper.Deserialize(orderData);
			_orderID = _jalvibexOrder.OrderInformation.ID;
		}

		private void OrderItemCheckBoxTapped(OrderForCancellation orderItem)
		{
			orderItem.IsSelected = !orderItem.IsSelected;
		}

		private async Task GoToPreviousPage()
		{
			await Navigation.PopAsync();
		}

		private async Task CancelSelectedOrderItems(IList<OrderForCancellation> selectedOrderItems)
		{
			// With nothing selected, a message is shown and no service is called.
			if (selectedOrderItems.Count == 0)
			{
				await _dialogService.ShowMessage(AppResources.SelectAtleastOrderForCancellationMessage,AppResources.SelectAtleastOrderForCancellationTitle);
				return;
			}
	
			// Example: A (cancellable) and B (not) selected; the popup names B's SKU, B is
			// deselected, and reading OrderItems again leaves only A.
			if (selectedOrderItems.Any(x=>!x.IsCancellable))
			{
				var uncancellableOrders = selectedOrderItems.Where(x => !x.IsCancellable).ToList();
				await DisplayPopUpForUnCancellableOrders(uncancellableOrders);
				uncancellableOrders.ForEach(x => x.IsSelected = false);
				selectedOrderItems = OrderItems.Where(x => x.IsSelected).ToList();
			}

			// All selected items were not cancellable, so the flow ends after the popup without
			// asking for confirmation.
			if (selectedOrderItems.Count == 0)
			{
				return;
			}

			var orderSkus = GetOrderItemsSku(selectedOrderItems).ToArray();
			// The SKUs are listed as bullet points; only a Yes answer cancels and pops the page.
			var confirmCancelOrder = await _dialogService.ShowMessageBoxWithBulletPoints(AppResources.OrderCancellationMessage, AppResources.Confirm, AppResources.Yes, AppResources.No, orderSkus);

			if (confirmCancelOrder)
			{
				await CancelOrders(selectedOrderItems);
				await GoToPreviousPage();
			}
		}

		private async Task CancelOrders(IList<OrderForCancellation> selectedOrders)
		{
			var orderItemIds = GetIdOfOrderItems(selectedOrders);
			// One call carries the client details, the order ID and all selected item IDs; the
			// page pops only after it completes.
			await _orderCancelService.CancelOrders(App.MobileApp.ClientDetails, _orderID, orderItemIds.ToArray());
		}

		private IList<string> GetIdOfOrderItems(IList<OrderForCancellation> selectedOrders)
		{
			return selectedOrders.Select(x => x.ItemId).ToList();
		}

		private async Task DisplayPopUpForUnCancellableOrders(IList<OrderForCancellation> uncancellableOrders)
		{
			// SKUs are joined with commas, e.g. "A1,B2", and passed as format argument 0, with the
			// warehouse phone number as argument 1.
			var itemSkus = $"{String.Join(",", GetOrderItemsSku(uncancellableOrders))}";
			var popUpTitle = AppResources.Attention;
			var popUpMessage = AppResources.CallWareHouseToCancelOrderMessage;
			var warehousePhoneNumber = Settings.StorePhoneNumberForOrderCancellation;
			popUpMessage = string.Format(popUpMessage, itemSkus, warehousePhoneNumber);
			await _dialogService.ShowMessage(popUpMessage, popUpTitle);
		}

		private IList<string> GetOrderItemsSku(IList<OrderForCancellation> selectedOrderItems)
		{
			return selectedOrderItems.Select(x => x.ProductSku).ToList();
		}
		public async Task GetItemDetailsForOrder()
		{
			// The loading page is hidden in finally; with no catch, a service error propagates to
			// the caller.
			_loadingPageService.ShowLoadingPage();
			try
			{
				var itemDetailsResponse = await _orderDetailsService.GetItemDetailsForOrder(_orderID);
				_orderItemGroups = itemDetailsResponse.Order.ItemGroup;
				OrderItems = convertToOrderCancellationModel(itemDetailsResponse.Order.ItemGroup);
			}
			finally
			{
				_loadingPageService.HideLoadingPage();
			}
		}

		/// <summary>
		/// Flattens all groups and pairs each item detail with the deserialized order item that has
		/// the same GUID; details without a match are skipped, and SingleOrDefault throws if two
		/// order items share a GUID. Status and IsCancellable come from the details service, while
		/// SKU, ID, quantity and prices come from the deserialized order.
		/// </summary>
		private IList<OrderForCancellation> convertToOrderCancellationModel(ICollection<OrderItemGroup> itemGroups)
		{
			IList<OrderForCancellation> orderCancellationModels = new List<OrderForCancellation>();

			foreach (var itemGroup in itemGroups)
			{
				foreach (var itemDetail in itemGroup.Items)
				{
					var jalvibexOrderItem = _jalvibexOrder.OrderItems.SingleOrDefault(x => x.GUID.Equals(itemDetail.GUID));

					if (jalvibexOrderItem != null)
					{
						var orderCancellationModel = new OrderForCancellation()
						{
							ProductSku = jalvibexOrderItem.Description,
							GUID = jalvibexOrderItem.GUID,
							ItemId = jalvibexOrderItem.ID,
							Quantity = jalvibexOrderItem.DisplayQuantity,
							Status = itemDetail.Status,
							IsCancellable = itemDetail.IsCancellable,
							UnitPrice = jalvibexOrderItem.UnitPrice.ToString(),
							TotalPrice = jalvibexOrderItem.UnitTotal.ToString(),
							Description = jalvibexOrderItem.Description
						};

						orderCancellationModels.Add(orderCancellationModel);
					}
				}
			}

			// An empty result is recorded as a telemetry event but is still returned, leaving an
			// empty list on screen.
			if (orderCancellationModels.Count == 0)
			{
				var props = new Dictionary<string, string>() { { "OrderCancellationViewModel::ConvertToOrderCancellationModel", "Model Mapping Error" } };
				_telemetryService.TrackEvent("Model Mapping error", props);
			}

			return orderCancellationModels;
		}
	}
}
