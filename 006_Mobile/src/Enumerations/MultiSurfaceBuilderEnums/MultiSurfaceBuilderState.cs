using System.Linq;
using System.Windows.Input;
using Mobile.Extensions;
using Mobile.Localization.Resx;
using Xamarin.Forms;

namespace Mobile.Enumerations.MultiSurfaceBuilderEnums
{
    /// <summary>
    /// Why the multi-surface builder is open: a new product (Normal), a saved project or cart item
    /// (Edit), or a change asked for from the review page (Review). Each state says what the
    /// builder's buttons read and where "add to cart" leads.
    /// </summary>
    public sealed class MultiSurfaceBuilderState
    {
        public static readonly MultiSurfaceBuilderState Normal = new MultiSurfaceBuilderState(nameof(Normal), false, true);
        public static readonly MultiSurfaceBuilderState Edit = new MultiSurfaceBuilderState(nameof(Edit), false, false);
        public static readonly MultiSurfaceBuilderState Review = new MultiSurfaceBuilderState(nameof(Review), true, false);

        public string Name { get; }

        /// <summary>
        /// In review the builder edits one surface and goes back to the review page.
        /// </summary>
        public bool IsReviewState { get; }

        /// <summary>
        /// Only a new product gets the theme's default font on every surface.
        /// </summary>
        public bool IsInitialLoadOfTemplateTextPropertyRequired { get; }

        private MultiSurfaceBuilderState(string name, bool isReviewState, bool isInitialLoad)
        {
            Name = name;
            IsReviewState = isReviewState;
            IsInitialLoadOfTemplateTextPropertyRequired = isInitialLoad;
        }

        /// <summary>
        /// The forward button's text when there is no next surface to name.
        /// </summary>
        public string MultiSurfaceNavigationSingleText => IsReviewState ? AppResources.Save : AppResources.Continue;

        public string EnvelopeFormActionButtonText => IsReviewState ? AppResources.Save : AppResources.Continue;

        /// <summary>
        /// Shows the cart: back to it when it is already on the navigation stack, else pushed.
        /// Its parameter is the INavigation to use.
        /// </summary>
        public ICommand GotoCartLandingPage => new Command<INavigation>(async navigation =>
        {
            if (navigation.NavigationStack.Any(p => p == App.CartLandingPage))
            {
                await App.PopToPage(typeof(Views.CartLandingPage));
            }
            else
            {
                await navigation.PushAsyncSingle(App.CartLandingPage);
            }
        });

        public override string ToString() => Name;
    }
}
