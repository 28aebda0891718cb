/*
 * Code-behind for a Xamarin.Forms content view whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderPaymentView : ContentView
    {
        public OrderPaymentView()
        {
			// Builds the child elements declared in XAML; without this call the view stays empty.
			InitializeComponent();
        }
    }
}
