/*
 * Wraps one OrderDetails record for binding and exposes its id, local creation time, preview path
 * and a localized status text. It can also refresh itself from the order-details service.
 * GetDetailsForOrder writes the fetched preview path and status back into the same wrapped record,
 * so RollId lookups keep working while the displayed values change. It then raises change
 * notifications for each refreshed property. Failures in the status lookup and in the refresh are
 * logged to telemetry instead of thrown.
 */
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Helpers;
using Mobile.Localization;
using Mobile.Models;
using Mobile.Models.Functions;
using Mobile.Services.Order;
using MvvmHelpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class OrderViewModel : ObservableObject
    {
        private readonly TranslateExtension _translateExtension = new Localization.TranslateExtension();
        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();
        private readonly IOrderDetailsService _orderService = App.Container.GetInstance<IOrderDetailsService>();

        private const string _resource = "icon_all_photos.xml";
        private readonly OrderDetails _order;

        /// <summary>
        /// A plain field, so setting it raises no change notification.
        /// </summary>
        public bool IsBusy;
        public Command GetOrderDetails;

        private Color _overlayColor = Color.Gray;
        private Color _baseColor = Color.White;

        public Color OverlayColor
        {
            get { return _overlayColor; }
            set
            {
                if (value == _overlayColor)
                    return;

                _overlayColor = value;
                OnPropertyChanged(nameof(OverlayColor));
            }
        }
        public OrderViewModel(OrderDetails order)
        {
            _order = order;
            Title = Mobile.Localization.Resx.AppResources.OrderDetailTitle;
        }

        /// <summary>
        /// The order id; the history page matches lastSelectedOrderId against this value.
        /// </summary>
        public string RollId => _order.OrderId;

        public string Date
        {
            get
            {
                var dateTime = _order.CreationDateTime;
                // Converts the stored time to the device's local zone, then formats it as
                // abbreviated month, two-digit day, four-digit year and 12-hour time with AM/PM.
                return dateTime.ToLocalTime().ToString("MMM dd, yyyy h:mm tt");
            }
        }

        public string PreviewPath => _order.PreviewPath;

        public int OrderStatus
        {
            get
            {
                return _order.Status;
            }
            set
            {
                // Writes straight into the wrapped order without raising a notification.
                _order.Status = value;
            }
        }

        public string OrderData { get; set; }

        public PaymentTransactionDetails TransactionDetails { get; set; }

        public string Title { get; set; }

        public string Status
        {
            get
            {
                try
                {
                    // The numeric status is turned into text and parsed as an
                    // OrderSubmissionStatus. A numeric string parses even when no member has that
                    // value, so status 2 becomes the name of the member with value 2 if there is
                    // one, otherwise "2". That text is then used as the resource key.
                    var status = _order.Status.ToString();

                    OrderSubmissionStatus orderStatus;
                    if (Enum.TryParse(status, out orderStatus))
                    {
                        return _translateExtension.GetResourceKey(orderStatus.ToString());
                    }
                }
                catch(Exception ex)
                {
                    _telemetryService.TrackError(ex, new Dictionary<string, string> { { "OrderViewModel::Status", "Error" } });
                }

                // Reached when parsing fails or the lookup throws, so the binding shows blank
                // text.
                return string.Empty;
            }
        }

        public async Task GetDetailsForOrder()
        {
            IsBusy = true;
            try
            {
                var result = await _orderService.GetDetailsForOrder(RollId);

                if (result != null)
                {
                    // Updates the wrapped record in place rather than replacing it, then notifies
                    // the three properties that read the preview or the status.
                    _order.PreviewPath = result.Order.PreviewPath;
                    _order.Status = result.Order.Status;
                    OnPropertyChanged(nameof(PreviewPath));
                    OnPropertyChanged(nameof(OrderStatus));
                    OnPropertyChanged(nameof(Status));

                    // Blank order data leaves any earlier OrderData untouched.
                    if(!string.IsNullOrWhiteSpace(result.Order.OrderData))
                    {
                        OrderData = result.Order.OrderData;
                        OnPropertyChanged(nameof(OrderData));
                    }

                    if(!string.IsNullOrWhiteSpace(result.Order.PaymentData))
                    {
                        // PaymentData holds JSON. A malformed string throws here and lands in the
                        // catch below, after the status and preview have already been updated.
                        TransactionDetails = JsonConvert.DeserializeObject<PaymentTransactionDetails>(result.Order.PaymentData);
                        OnPropertyChanged(nameof(TransactionDetails));
                    }
                }
            }
            catch(Exception ex)
            {
                _telemetryService.TrackError(ex, new Dictionary<string, string> { { "OrderViewModel::GetDetailsForOrder", "Error" } });
            }

            // Runs after both the success path and the logged-failure path, so the busy flag and
            // overlay are reset either way.
            IsBusy = false;

            OverlayColor = _baseColor;
        }
    }
}
