/*
 * Lets the user pick square or round corners: each tap handler marks the tapped element's
 * accessibility help text as selected and the other as not selected. It then runs the matching
 * corner command on the binding context, which must be a MultiSurfaceProductBuilderViewModel or
 * the cast throws.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Mobile.Views.SubViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CornerTypeView : ContentView
    {
        public CornerTypeView()
        {
            InitializeComponent();
        }

		void SquareButtonTap_Tapped(object sender, EventArgs e)
		{
            // Both help texts are set together so exactly one option reads as selected.
            this.SquareCorner.SetValue(AutomationProperties.HelpTextProperty, Localization.Resx.AppResources.AccessibilitySelected);
			this.RoundCorner.SetValue(AutomationProperties.HelpTextProperty, Localization.Resx.AppResources.AccessibilityNotSelected);

            ((ViewModels.MultiSurfaceProductBuilderViewModel)this.BindingContext).SetCornerTypeToSquareCommand.Execute(null);
		}

		void RoundButtonTap_Tapped(object sender, EventArgs e)
		{
            // Mirrors the square handler with the roles swapped.
            this.RoundCorner.SetValue(AutomationProperties.HelpTextProperty, Localization.Resx.AppResources.AccessibilitySelected);
			this.SquareCorner.SetValue(AutomationProperties.HelpTextProperty, Localization.Resx.AppResources.AccessibilityNotSelected);

            ((ViewModels.MultiSurfaceProductBuilderViewModel)this.BindingContext).SetCornerTypeToRoundCommand.Execute(null);
		}
    }
}
