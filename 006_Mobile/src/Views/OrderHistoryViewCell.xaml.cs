/*
 * Code-behind for a list cell whose layout is compiled from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderHistoryViewCell : ViewCell
    {
        public OrderHistoryViewCell()
        {
            // Creates the child views declared in the markup.
            InitializeComponent();
        }
    }
}
