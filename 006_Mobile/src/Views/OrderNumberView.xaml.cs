/*
 * Displays an order's id, status and cropped thumbnail bytes in a content view that binds to
 * itself. Each public setter stores its value and raises PropertyChanged under its own name so
 * XAML bindings refresh, while SetOrderID separately copies OrderId into the orderid element's
 * text.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Mobile.Models;
using Mobile.Services.Order;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderNumberView : ContentView, INotifyPropertyChanged
    {
        private string _orderid { get; set; }
        private string _orderStatus { get; set; }
        private byte[] _croppedThumbnailBytes { get; set; }

        public string OrderId
        {
            get => _orderid;
            set
            {
                this._orderid = value;
                NotifyPropertyChanged();
            }
        }
        public string OrderStatus
        {
            get => _orderStatus;
            set
            {
                this._orderStatus = value;
                NotifyPropertyChanged();
            }
        }
        public byte[] CroppedThumbnailBytes
        {
            get => _croppedThumbnailBytes;
            set
            {
                this._croppedThumbnailBytes = value;
                NotifyPropertyChanged();
            }
        }

        public OrderNumberView()
        {
            IOrderService orderService = App.Container.GetInstance<IOrderService>();
            InitializeComponent();
            // With itself as BindingContext, XAML binding paths resolve against this view's own
            // properties.
            BindingContext = this;
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // CallerMemberName fills propertyName with the calling setter's name, such as
            // OrderStatus; with no handler attached, nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void SetOrderID()
        {
            // This copy does not repeat when OrderId changes later; call it again after setting
            // OrderId.
            orderid.Text = OrderId;
        }
    }
}
