using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Mobile.Extensions
{
    /// <summary>
    /// Extends Navigation controls to double check navigation.
    /// </summary>
    public static class NavigationExtensions
    {
        #region INavigation extensions

        /// <summary>
        /// Pushes the modal asynchronously.  This method checks to see if
        /// the page type is already the last page pushed and ignores 
        /// if it is.
        /// </summary>
        /// <param name="nav">The navigation service.</param>
        /// <param name="page">The new page instance.</param>
        /// <param name="animated"> Whether to animate the transition.</param>
        public static async Task PushModalAsyncSingle(this INavigation nav, Page page, bool animated = false)
        {
            // Checks the app's main modal stack, not nav's. Only the type is compared, so a new
            // instance of the topmost page's type is dropped without notice.
            if (App.MainNavgation.ModalStack.Count == 0 || App.MainNavgation.ModalStack.Last().GetType() != page.GetType())
            {
                await nav.PushModalAsync(page, animated);
            }
        }
        /// <summary>
        /// Pushes the asynchronously.  This method checks to see
        /// if the page type is already the last page pushed and
        /// ignores it it is.
        /// </summary>
        /// <param name="nav">The navigation service.</param>
        /// <param name="page">The page instance.</param>
        /// <param name="animated">Whether to animate the transition.</param>
        public static async Task PushAsyncSingle(this INavigation nav, Page page, bool animated = false)
        {
            // Same rule for the main navigation stack. Pushing the same page type twice in a row
            // only pushes once, which guards against repeated taps.
            if (App.MainNavgation.NavigationStack.Count == 0 || App.MainNavgation.NavigationStack.Last().GetType() != page.GetType())
            {
                await nav.PushAsync(page, animated);
            }
        }
        #endregion
    }
}
