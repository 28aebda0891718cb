/*
 * Builds a theme preview page whose swipeable card view and its controls bind to a shared swipe
 * view model, while the rest of the page binds to its own preview view model. The constructor
 * links the two view models, forwards the preview model's GetSelectedTheme event to the swipe
 * model, and selects the card whose ThemeId matches the given theme. It then adds the color and
 * surface subviews and passes their reset methods to the swipe model as callbacks. One tenant code
 * hides the theme index and skips the surface button. On back, a preceding theme page that holds
 * only one theme is removed too.
 */
using Bradetec.Libraries.Common.Models.Content;
using Mobile.ViewModels;
using Mobile.ViewModels.GreetingCardsExtendedView;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Helpers;
using PanCardView.Controls;
using PanCardView;
using Mobile.Views.SubViews;
using Mobile.Services.Tenant;

namespace Mobile.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductPreviewPage : BasePage {
        public ProductPreviewPageViewModel _viewModel;
        public SwipableContainerViewModel _swipeVm;
        private readonly ColorTypeConverter converter = new ColorTypeConverter();
        private ThemeColorView _colorStack;
        private Mobile.Views.SubViews.ThemeSurfacesButton _surfaceButtonStack;
        private bool isSelected;


        public ProductPreviewPage(Theme theme, SwipableContainerViewModel swipeContainerVm) {
            _viewModel = new ProductPreviewPageViewModel(Navigation, theme);
            _swipeVm = swipeContainerVm;

            InitializeComponent ();

            BindingContext = _viewModel;
            isSelected = _viewModel.IsSelected;

            SwipableViewContainer.BindingContext = _swipeVm;
            SwipableContainerControls.BindingContext = _swipeVm;

            _viewModel.SwipableContainerViewModel = _swipeVm;

            // These paths resolve against the swipe view model, because the container's
            // BindingContext was set to it above.
            SwipableViewContainer.SetBinding(CardsView.SelectedItemProperty, "SelectedTheme");
            SwipableViewContainer.SetBinding(CardsView.ItemsSourceProperty, "CardThemesLists");

            SwipableViewContainer.ItemTemplate = new DataTemplate(() => new Mobile.Views.SubViews.CardExpandedViewTemplate());

            SwipableViewContainer.SetValue(AutomationProperties.NameProperty, Localization.Resx.AppResources.AccessibilityThemePreview);
            SwipableViewContainer.SetValue(AutomationProperties.HelpTextProperty, Localization.Resx.AppResources.AccessibilityThemePreviewHelpText);

            _viewModel.GetSelectedTheme += _swipeVm.GetSelectedTheme;
            PersonalizeButton.BindingContext = _viewModel;
            LabelForThemeCount.BindingContext = _swipeVm;

			this.SetupCartIcon(CartToolbarItem);
            // Must run after InitializeComponent, since it changes the margin of
            // ThemeCountContainer; for Mirefen it also hides the position label.
            _swipeVm.ThemeIndexVisible = DisplayCurrentThemeIndex();

            // Gives null when no card has this theme's Id, leaving no card selected.
            _swipeVm.SelectedTheme = _swipeVm.CardThemesLists.Where(x => x.ThemeId == theme.Id).FirstOrDefault();

            _colorStack = new ThemeColorView();
            _colorStack.BindingContext = _viewModel;
            ThemeColorStackLayout.Children.Add(_colorStack);

            // Created for every tenant, even when not added to the layout, so the
            // ResetSurfaceStack callback below always has a target.
            _surfaceButtonStack = new Mobile.Views.SubViews.ThemeSurfacesButton(_viewModel);
            if (App.TenantContext.Code != RetailerCode.Mirefen) {
                ChangeSurfaceContainer.Children.Add(_surfaceButtonStack);
            }

            _swipeVm.ResetSurfaceStack = _surfaceButtonStack.ResetSurfaceStack;
            _swipeVm.ResetColorStack = _colorStack.ResetTheColorStack;
        }

        /// <summary>
        /// The result becomes ThemeIndexVisible; the margin change applies only in the hidden case.
        /// </summary>
        private bool DisplayCurrentThemeIndex() {
            if(App.TenantContext.Code == RetailerCode.Mirefen) {
                this.ThemeCountContainer.Margin = new Thickness(0, 20, 0, 10);
                return false;
            }
            return true;
        }

        protected override bool OnBackButtonPressed() {
            // Count - 2 is the page directly below this one, so at least two pages must be on the
            // stack.
            Page ProductThemePageObj = this.Navigation.NavigationStack[this.Navigation.NavigationStack.Count - 2];
            if (ProductThemePageObj is ProductThemePage) {                
                // Removing a theme page that holds only one theme sends the back navigation past
                // it to the page before it.
                if ((ProductThemePageObj as ProductThemePage).Themes.Count == 1) {
                    Navigation.RemovePage(ProductThemePageObj);
                }	          
            }
            return base.OnBackButtonPressed();
        }
        
    }
}
