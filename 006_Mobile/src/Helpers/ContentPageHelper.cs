using System.Linq;
using Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Helpers
{
    /// <summary>
    /// The navigation bar of the app's pages: the back arrow and the cart button, whose text
    /// carries the number of items in the cart.
    /// </summary>
    public static class ContentPageHelper
    {
        /// <summary>
        /// Shows or hides the back arrow of the page on top of the main navigation.
        /// </summary>
        public static void SetBackButtonVisibility(bool visible)
        {
            var page = App.MainNavgation?.NavigationStack.LastOrDefault();
            if (page != null)
                NavigationPage.SetHasBackButton(page, visible);
        }

        /// <summary>
        /// The cart button's text, e.g. "Cart (3)".
        /// </summary>
        public static string CartAccessibility()
        {
            var count = App.CartLandingPage?.CurrentCart?.TotalItemsInCart ?? 0;
            var cart = (string)((IMarkupExtension)new TranslateExtension { Text = "Cart" }).ProvideValue(null);
            return $"{cart} ({count})";
        }

        public static void UpdateToolBarBadge(Page page, ToolbarItem cartIcon)
        {
            cartIcon.Text = CartAccessibility();
        }

        public static void UpdateToolBar(Page page, ToolbarItem cartIcon)
        {
            UpdateToolBarBadge(page, cartIcon);
        }
    }
}
