using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    /// <summary>
    /// The heading of a product type's group of items in the cart (a CartHeaderItem).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartHeader : ContentView
    {
        public CartHeader()
        {
            InitializeComponent();
        }
    }
}
