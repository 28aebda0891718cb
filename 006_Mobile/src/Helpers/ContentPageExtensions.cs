using Xamarin.Forms;

namespace Mobile.Helpers
{
    public static class ContentPageExtensions
    {
        /// <summary>
        /// Binds the page's cart toolbar item to the cart, as ViewModel.SetupCartIcon does.
        /// </summary>
        public static void SetupCartIcon(this ContentPage page, ToolbarItem cartIcon)
        {
            ViewModel.SetupCartIcon(page, cartIcon);
        }
    }
}
