/*
 * Builds the display data for one past order's detail page. The constructor starts loading the
 * preview image, deserializes the order data and, if that succeeds, fills in grouped line items,
 * store or shipping and member details, payment details and the cancel button state, in that
 * order. ShipToHomeOrder is set before GetOrderItems because that method uses it to choose
 * delivery or pickup text. When deserialization returns null, only Title, the preview and Order
 * are set. Apart from the cancel button properties, the values are plain auto-properties that
 * raise no change notifications.
 */
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Services.Order;
using Mobile.Services.Tenant;
using Mobile.Views;
using Mobile.WorkerThreads;
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class OrderDetailsPageViewModel : BaseViewModel
    {
		/// <summary>
		/// Resource name passed together with the order's preview path to AsyncImageSource.
		/// </summary>
		private const string _resource = "icon_all_photos.xml";

		private bool _isCancelOrderButtonVisible = false;
		private string _cancelOrderButtonText;
		private Color _cancelButtonTextColor;
		/// <summary>
		/// Set while a push is pending so repeated taps do not open a second cancellation page.
		/// </summary>
		private bool _cancelOrderButtonTapped = false;

		public bool HasDiscounts { get; set; } = false;

		public bool IsCancelOrderButtonVisible
        {
			get => _isCancelOrderButtonVisible;
			set
            {
				_isCancelOrderButtonVisible = value;
				OnPropertyChanged(nameof(IsCancelOrderButtonVisible));
            }
        }

		public string CancelOrderButtonText
        {
			get => _cancelOrderButtonText;
			set
            {
				_cancelOrderButtonText = value;
				OnPropertyChanged(nameof(CancelOrderButtonText));
            }
        }

		public Color CancelButtonTextColor
        {
			get => _cancelButtonTextColor;
			set
            {
				_cancelButtonTextColor = value;
				OnPropertyChanged(nameof(CancelButtonTextColor));
            }
        }

		public ICommand CancelOrderButtonTapped { get; set; }

		public string Title { get; }

		public bool ShipToHomeOrder { get; set; }

		/** Member Info **/
		public string MemberName { get; set; }
		public string MemberPhone { get; set; }
		public string MemberEmail { get; set; }

		/// <summary>
		/// Filled only for non-ship-to-home orders, from the order's user credentials username.
		/// </summary>
		public string MemeberNumber { get; set; }

		/** Store Info **/
		public string StoreName { get; set; }
		public string StoreAddressLabel { get; set; }
		public string StoreCityProvince { get; set; }
		public string StorePhone { get; set; }

		/** Shipping Info **/
		public string ShippingAddressLabel { get; set; }
		public string ShippingAddressCityProvince { get; set; }

		/** Payment Info ** **/
		public string CardType { get; set; }
		public string CardNumber { get; set; }
		public string CardNameLabel { get; set; }
		public string TransactionId { get; set; }
		public string TransactionDateStr { get; set; }
		public string TransactionType { get; set; }
		public string ApprovalCode { get; set; }
		public string Message { get; set; }
		public bool IsBillingAddressPresent { get; set; }
		public string BillingAddressLabel { get; set; }
		public string BillingAddressCityProvince { get; set; }


		public NotifyTaskCompletion<ImageSource> PreviewImage { get; private set; }

		public OrderViewModel Order { get; set; }

		public List<Models.SummaryItem> OrderItems { get; set; }

		public OrderDetailsPageViewModel(OrderViewModel order)
		{
			Title = order.Title;

			PreviewImage = AsyncImageSource.FromUriAndResource(order.PreviewPath, _resource);

			Order = order;
			var jalvibexOrder = Bradetec.Libraries.Common.Models.Extensions.JALVIBEXOrderHelper.Deserialize(Order.OrderData);

			if (jalvibexOrder is null)
				return;

			ShipToHomeOrder = JALVIBEXOrderHelper.IsShipToHome(jalvibexOrder);
			// Any nonzero payment discount, positive or negative, sets HasDiscounts.
			HasDiscounts = (jalvibexOrder.OrderInformation.Payment.Discount != 0);
			// Created before GetOrderItems, which clears the list and then fills it.
			OrderItems = new List<Models.SummaryItem>();
			GetOrderItems(jalvibexOrder);
			GetShippingAndMemberInfo(jalvibexOrder);
			GetPaymentDetails();
			SetCancelOrderButton();
		}

		private void SetCancelOrderButton()
		{
			// The button is visible only when the feature flag is on and the status is Received,
			// Submitted, Requested or Cancelled.
			OrderSubmissionStatus orderStatus = (OrderSubmissionStatus)Order.OrderStatus;

			if (FeatureFlags.IsOrderCancellationEnable && 
				(orderStatus.Equals(OrderSubmissionStatus.Received) || orderStatus.Equals(OrderSubmissionStatus.Submitted) || orderStatus.Equals(OrderSubmissionStatus.Requested) || orderStatus.Equals(OrderSubmissionStatus.Cancelled)))
			{
				IsCancelOrderButtonVisible = true;
			}

			// A cancelled order gets grey text and no command, so CancelOrderButtonTapped stays
			// null; any other status gets primary-colour text and the navigation command, even
			// when the button is hidden.
			if (orderStatus.Equals(OrderSubmissionStatus.Cancelled))
			{
				CancelOrderButtonText = AppResources.OrderCancelled;
				CancelButtonTextColor = (Color)Application.Current.Resources["TextGrey"];
			}
			else
			{
				CancelOrderButtonText = AppResources.CancelOrder;
				CancelButtonTextColor = (Color)Application.Current.Resources["ColorPrimary"];
				CancelOrderButtonTapped = new Command(async () => { await NavigateToOrderCancellationPage(); });
			}
		}

		private async Task NavigateToOrderCancellationPage()
		{
			if (_cancelOrderButtonTapped)
            {
				return;
            }
			_cancelOrderButtonTapped = true;
			await Navigation.PushAsync(new OrderCancellationPage(Order.OrderData));
			_cancelOrderButtonTapped = false;
        }

		/// <summary>
		/// Merges items that share a Description. Example: two "Photo Book" items with
		/// DisplayQuantity 1 and 2 and UnitTotal plus DiscountTotal of 10 and 20 become one row
		/// with Quantity 3, total 30 and unit price 30 / 3 = 10. The cancelled flag and estimated
		/// time come only from the first item with that Description.
		/// </summary>
		private void GetOrderItems(Bradetec.Libraries.Common.Models.Order.JALVIBEXOrder jalvibexOrder)
		{
			OrderItems.Clear();
			Dictionary<string, SummaryItemWithDelivery> summaryItemMap = new Dictionary<string, SummaryItemWithDelivery>();

			foreach (JALVIBEXOrderItem orderItem in jalvibexOrder.OrderItems)
			{
				SummaryItemWithDelivery summaryItem = null;
				if (summaryItemMap.ContainsKey(orderItem.Description))
				{
					// This item already exists in the Collection of SummaryItems

					// Update Quantity
					summaryItem = summaryItemMap[orderItem.Description];
					summaryItem.Quantity += orderItem.DisplayQuantity;
					// Update Price
					summaryItem.SummaryTotalPrice += orderItem.UnitTotal + orderItem.DiscountTotal;

					// The unit price is recomputed from the running total and quantity after each
					// merge, so it is an average across the merged items.
					summaryItem.UnitPrice = App.TenantContext.FormatPrice((decimal)(summaryItem.SummaryTotalPrice / summaryItem.Quantity));
					summaryItem.TotalPrice = App.TenantContext.FormatPrice((decimal)summaryItem.SummaryTotalPrice);
				}
				else
				{
					// this item does not exist in the Collection of SummaryItems
					summaryItem = new SummaryItemWithDelivery();

					// Product Name
					summaryItem.Product = orderItem.Description;

					// Quantity
					summaryItem.Quantity = orderItem.DisplayQuantity;

					// Price
					summaryItem.SummaryTotalPrice = orderItem.UnitTotal + orderItem.DiscountTotal;

					summaryItem.UnitPrice = App.TenantContext.FormatPrice((decimal)(summaryItem.SummaryTotalPrice / summaryItem.Quantity));
					summaryItem.TotalPrice = App.TenantContext.FormatPrice((decimal)summaryItem.SummaryTotalPrice);

					summaryItem.IsCancelled = orderItem.Status == (int)ItemStatus.Cancelled;

					summaryItem.EstimatedTimeHeaderText = ShipToHomeOrder ? AppResources.EstimatedDeliveryTime : AppResources.EstimatedPickupTime;
					// For ship-to-home orders the shipping description is placed before the
					// estimate, as in "Standard: " followed by the date text; pickup orders show
					// the estimate alone.
					summaryItem.EstimatedTimeBodyText = ShipToHomeOrder ? orderItem.ShippingDescription + ": " + JALVIBEXOrderHelper.GetEstimatedDateTime(orderItem)
																			: JALVIBEXOrderHelper.GetEstimatedDateTime(orderItem);
					summaryItemMap.Add(summaryItem.Product, summaryItem);
				}

			}

			OrderItems.AddRange(summaryItemMap.Values);
		}

		private void GetPaymentDetails()
		{
			PaymentTransactionDetails paymentTransactionDetails = Order.TransactionDetails;

			// Without transaction details every payment field keeps its default value.
			if (paymentTransactionDetails is null)
				return;

			CardNumber = paymentTransactionDetails.CardNumber;
			CardNameLabel = paymentTransactionDetails.CardNameLabel;
			CardType = paymentTransactionDetails.CardType;
			TransactionId = paymentTransactionDetails.TransactionId;
			TransactionDateStr = paymentTransactionDetails.TransactionDateStr;
			ApprovalCode = paymentTransactionDetails.ApprovalCode;
			TransactionType = paymentTransactionDetails.TransactionType;
			Message = paymentTransactionDetails.Message;
			IsBillingAddressPresent = paymentTransactionDetails.IsBillingAddressPresent;
			BillingAddressLabel = paymentTransactionDetails.BillingAddressLabel;
			BillingAddressCityProvince = paymentTransactionDetails.BillingAddressCityProvince;
		}

		private void GetShippingAndMemberInfo(Bradetec.Libraries.Common.Models.Order.JALVIBEXOrder jalvibexOrder)
		{
			// For ship-to-home orders the member comes from ShipTo and address lines are joined
			// with ", ". Otherwise ShipTo holds the store, whose City becomes StoreName and whose
			// HomePhone becomes StorePhone, and the member comes from BillTo.
			if (JALVIBEXOrderHelper.IsShipToHome(jalvibexOrder))
			{
				JALVIBEXOrderCustomer shippingAddress = jalvibexOrder.OrderInformation.ShipTo;

				MemberName = shippingAddress.FirstName + " " + shippingAddress.LastName;
				MemberEmail = shippingAddress.Email;

				ShippingAddressLabel = FormatAddress(shippingAddress, ", ");
				ShippingAddressCityProvince = FormatLocation(shippingAddress);
			}
			else
			{
				JALVIBEXOrderCustomer storeAddress = jalvibexOrder.OrderInformation.ShipTo;

				StoreName = storeAddress.City;
				StoreAddressLabel = FormatAddress(storeAddress, " ");
				StoreCityProvince = FormatLocation(storeAddress);
				StorePhone = storeAddress.HomePhone;

				JALVIBEXOrderCustomer memberAddress = jalvibexOrder.OrderInformation.BillTo;

				MemberName = memberAddress.FirstName + " " + memberAddress.LastName;
				MemeberNumber = jalvibexOrder.OrderInformation.UserCredentials.Username;
				MemberEmail = memberAddress.Email;

				MemberPhone = memberAddress.HomePhone;
			}
		}
		/// <summary>
		/// A blank or whitespace Street2 yields Street alone; otherwise the two are joined with the
		/// given separator.
		/// </summary>
		private string FormatAddress(JALVIBEXOrderCustomer customer, string separator)
		{
			if (string.IsNullOrWhiteSpace(customer.Street2))
				return customer.Street;
			else
				return customer.Street + separator + customer.Street2;
		}

		private string FormatLocation(JALVIBEXOrderCustomer customer)
		{
			// Example: City "C", Province "P" and postal code "A1B2C3" with a CA country code give
			// "C, P A1B 2C3".
			return customer.City + ", " + customer.Province + " " + FormatPostalCode(customer.PostalCode);
		}

		private string FormatPostalCode(string postalCode)
		{
			// A space is inserted after the third character only for CA and exactly six
			// characters; other lengths and other countries are returned unchanged.
			if (App.CountryCode == CountryCode.CA && postalCode.Length == 6)
			{
				postalCode = postalCode.Insert(3, " ");
			}

			return postalCode;
		}
	}
}
