/*
 * Code-behind for a XAML page whose markup is compiled at build time; constructing it only loads
 * that markup.
 */
using Bradetec.Libraries.Common.Models.Product;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SavedProjectsPage : ContentPage
    {
        public SavedProjectsPage(ProductType productType)
        {
            InitializeComponent();
        }
    }
}
