/*
 * Builds a horizontal Cancel and Apply button pair in code and exposes each button's command as a
 * bindable property. The buttons bind to those properties on this control itself. The owner sets
 * ApplyCommand and CancelCommand, directly or by binding, and a button runs no command while its
 * command is null.
 */
using System.Windows.Input;
using Mobile.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views.SubViews
{
    /// <summary>
    /// The Cancel and Apply pair under the builder's option panels; the owning view sets the two
    /// commands.
    /// </summary>
    public class ApplyAndCancelButton : ContentView
    {
        public static readonly BindableProperty ApplyCommandProperty =
            BindableProperty.Create(nameof(ApplyCommand), typeof(ICommand), typeof(ApplyAndCancelButton), null);

        public static readonly BindableProperty CancelCommandProperty =
            BindableProperty.Create(nameof(CancelCommand), typeof(ICommand), typeof(ApplyAndCancelButton), null);

        public ApplyAndCancelButton()
        {
            // Both styles are looked up in the application resources, and the lookup throws if a
            // key is missing. The mirrored margins leave 12 at the outer edges and 5 + 5 = 10
            // between the buttons.
            var cancel = new Button
            {
                Text = Translate("Cancel"),
                Style = (Style)Application.Current.Resources["MediumButtonSecondary"],
                Margin = new Thickness(12, 10, 5, 10)
            };
            // source: this keeps the binding on this control, whatever BindingContext it inherits
            // from the page.
            cancel.SetBinding(Button.CommandProperty, new Binding(nameof(CancelCommand), source: this));

            var apply = new Button
            {
                Text = Translate("Apply"),
                Style = (Style)Application.Current.Resources["MediumButtonPrimary"],
                Margin = new Thickness(5, 10, 12, 10)
            };
            apply.SetBinding(Button.CommandProperty, new Binding(nameof(ApplyCommand), source: this));

            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { cancel, apply }
            };
        }

        /// <summary>
        /// Uses the translation markup extension outside XAML, passing no service provider, to get
        /// the localized text for the key.
        /// </summary>
        private static string Translate(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        public ICommand ApplyCommand
        {
            get { return (ICommand)GetValue(ApplyCommandProperty); }
            set { SetValue(ApplyCommandProperty, value); }
        }

        public ICommand CancelCommand
        {
            get { return (ICommand)GetValue(CancelCommandProperty); }
            set { SetValue(CancelCommandProperty, value); }
        }
    }
}
