/*
 * Shows a review page for a multi-surface print, bound to a view model built from the theme,
 * print, builder state and surface index. The constructor sizes nothing yet: it sets up the pinch
 * container, a tooltip over the preview image, the titles and the surface-name visibility.
 * OnAppearing then fits the zoom area to the page and, once per process, shows an alert followed
 * by guided navigation.
 */
using System;
using Bradetec.Libraries.Common.Models.Content;
using Mobile.Controls;
using Mobile.ViewModels;
using Mobile.Services.Tenant;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mobile.Enumerations;
using MultiSurfaceBuilderEnums = Mobile.Enumerations.MultiSurfaceBuilderEnums;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MultiSurfaceProductReviewPage : ContentPage
    {
        Theme _currentTheme;
        /// <summary>
        /// Static, so every instance shares it and the alert runs only on the first appearance of
        /// any instance.
        /// </summary>
        private static bool initialLoad = true;
        Tooltip _tooltip;
        private readonly MultiSurfaceBuilderEnums.MultiSurfaceBuilderState _multiSurfaceBuilderState;
        private readonly MultiSurfaceProductReviewPageViewModel _viewmodel;

        public MultiSurfaceProductReviewPage(Theme currentTheme, Models.MobilePrint mobilePrint, MultiSurfaceBuilderEnums.MultiSurfaceBuilderState multiSurfaceBuilderState, int surfaceIndex = 0)
        {
            _multiSurfaceBuilderState = multiSurfaceBuilderState;
            _currentTheme = currentTheme;
            _viewmodel = new MultiSurfaceProductReviewPageViewModel(currentTheme, mobilePrint, _multiSurfaceBuilderState, surfaceIndex);
            BindingContext = _viewmodel;

            InitializeComponent();
            PinchContainer.ResetOnDirectionChange = true;
            // Needs the XAML elements AbsoluteTop and Container, so it must follow
            // InitializeComponent.
            _tooltip = new Tooltip(AbsoluteTop, Container);
            _tooltip.ToolTipInit(new View[] { currentimage }, new string[] { Mobile.Localization.Resx.AppResources.ReviewTooltipText });
			Title.Text = App.WorkingProduct.Type.GetLocalization("Title", App.CultureInfo.Name);

            currentimage.SetValue(AutomationProperties.HelpTextProperty, Mobile.Localization.Resx.AppResources.AccessibilityShowingPreview + TitleLabel.Text + Mobile.Localization.Resx.AppResources.AccessibilitySurfaceOf + App.WorkingProduct.Type.GetLocalization("Title", App.CultureInfo.Name));
            if (App.TenantContext.Code == RetailerCode.Mirefen)
            {
                _viewmodel.ShowSurfaceName = false;
            }
            else
            {
                _viewmodel.ShowSurfaceName = true;
            }

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Space left for the zoom area, e.g. 800 - (60 + 120) = 620.
            var availableHeight = Height - (TopBar.Height + ButtonArea.Height);

            PinchContainer.HeightRequest = availableHeight;
            PinchContainerLayout.HeightRequest = availableHeight;
            ForceLayout();

			if (initialLoad)
			{
                // The alert is awaited, so guided navigation starts only after the user dismisses
                // it.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert(Mobile.Localization.Resx.AppResources.ProductReview, Mobile.Localization.Resx.AppResources.ProductReviewAlertBody, Mobile.Localization.Resx.AppResources.OK);
                    GuidedNavigationIcon_Clicked(null,null);

                });
            }
			// Cleared at once after scheduling, so later appearances skip the alert.
			initialLoad = false;
		}

        private void ButtonPressed(object sender, EventArgs e)
        {
            // Zoom and pan are reset before the layout is forced.
            PinchContainer.ResetZoomPan();
            ForceLayout();
        }

        void GuidedNavigationIcon_Clicked(object sender, EventArgs e)
        {
            _tooltip.StartGuidedNavigation(true);
        }

        /// <summary>
        /// BindingContext holds the view model set in the constructor, so the cast succeeds unless
        /// that is replaced.
        /// </summary>
        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            ((MultiSurfaceProductReviewPageViewModel)BindingContext).EditButtonCommand.Execute(null);
        }
    }
}
