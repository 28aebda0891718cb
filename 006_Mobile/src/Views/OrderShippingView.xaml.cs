/*
 * A compiled-XAML content view whose one method replaces the text shown by its ShippingTitle
 * element.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderShippingView : ContentView
    {
        public OrderShippingView()
        {
            // Builds the XAML tree and assigns the ShippingTitle field that SetShippingTitle
            // writes to.
            InitializeComponent();
        }

        public void SetShippingTitle(string text)
        {
            ShippingTitle.Text = text;
        }
    }
}
