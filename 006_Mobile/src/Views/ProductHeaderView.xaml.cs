/*
 * Fills in a product header: setters supply the title, the option text, a color swatch image and
 * the visibility of the low-resolution warning row. Tapping the warning image opens a bubble popup
 * next to it, dims the parent layout given through SetParentView if one was set, and makes the
 * button white. The popup's Done button reverses both and hides the popup. The popup is kept in a
 * field between those two handlers so the Done handler can reach it.
 */
using Mobile.Controls;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ConsoleColor = System.ConsoleColor;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductHeaderView : ContentView
    {
        /// <summary>
        /// Holds the most recently opened warning popup so the Done handler can hide it; each tap
        /// on the warning replaces it.
        /// </summary>
        private Forms9Patch.BubblePopup _modalPopup;
        /// <summary>
        /// Optional parent layout, set only through SetParentView; while it is null the warning
        /// popup opens and closes without dimming anything.
        /// </summary>
        private AbsoluteLayout _mainPage;

        public ImageButton WarningMessage { get { return warningButtonImage; } }

        public ProductHeaderView()
        {
            InitializeComponent();
        }

        public void SetProductTitle(string title)
        {
            ProductTitle.Text = title;
        }

        internal void SetProductOption(string v)
        {
            this.ProductOption.Text = v;
            this.ProductOption.IsVisible = true;
        }

        internal void SetProductOption(Bradetec.Libraries.TemplateRender.WrapType wrapType)
        {
            // Starts empty, so a wrap type not matched below clears the label text. Unlike the
            // string overload, this one leaves ProductOption's visibility unchanged.
            string option = string.Empty;
            switch (wrapType)
            {
                case Bradetec.Libraries.TemplateRender.WrapType.Image:
                    option = Localization.Resx.AppResources.ImageWrap;
                    break;
                case Bradetec.Libraries.TemplateRender.WrapType.White:
                    option = Localization.Resx.AppResources.WhiteWrap;
                    break;
                case Bradetec.Libraries.TemplateRender.WrapType.Black:
                    option = Localization.Resx.AppResources.BlackWrap;
                    break;
                default:
                    break;
            }
            this.ProductOption.Text = option;
        }

        public void ChangeColorButton(string color)
        {
            // Spaces are stripped and the name is lowercased to build an image file name; for
            // example "Light Blue" becomes "lightblue".
            string col = color.Replace(" ", string.Empty).ToLower();
            // A name that contains "blue" but is not exactly "blue" falls back to the plain blue
            // image, so "lightblue" gives "blue.png" while "red" stays "red.png". The text "blue"
            // comes from the ConsoleColor member name.
            if (col.Contains(ConsoleColor.Blue.ToString().ToLower()) && !string.Equals(col, ConsoleColor.Blue.ToString().ToLower(), StringComparison.OrdinalIgnoreCase))
            {
                col = ConsoleColor.Blue.ToString().ToLower();
            }
            // The checked and unchecked states show the same image.
            this.ColorButton.CheckedImageSource = col + ".png";
            this.ColorButton.UnCheckedImageSource = col +".png";
            this.ColorButton.IsVisible = true;
        }

        

        internal void SetProductTypeTitle(string title)
        {
        }

        internal void SetResolutionWarningVisible(bool visible)
        {
            // Assigns only when the value actually changes.
            if (LowResolutionStack.IsVisible != visible)
                LowResolutionStack.IsVisible = visible;
        }

        void WarningButtonImage_Clicked(object sender, EventArgs e)
        {
            var warningButton = sender as ImageButton;

            var warningLabel = new Forms9Patch.Label
            {
                HorizontalOptions = LayoutOptions.Start,
                AutoFit = Forms9Patch.AutoFit.Width,
                Text = Localization.Resx.AppResources.ResolutionWarningMessage,
                FontSize = 16.5,
                FontFamily = "Roboto",
                TextColor = Color.FromHex("#5F5F5F"),
                WidthRequest = 230
            };

            var btn = new Forms9Patch.Button()
            {
                Padding = 10,
                Text = Localization.Resx.AppResources.TooltipDoneCommand,
                TextColor = Color.FromHex("#3071A9"),
                OutlineColor = Color.White,
                FontSize = 13,
                FontFamily = "Roboto",
                WidthRequest = 40,
                AutomationId = Localization.Resx.AppResources.TooltipDoneCommand
            };
            btn.Clicked += Btn_Clicked;

            var line = new BoxView
            {
                Color = Color.FromHex("#5F5F5F"),
                HeightRequest = 41,
                WidthRequest = 1,
                Margin = new Thickness(0,0,0,0)
            };

            // The popup is anchored to the tapped button, with its pointer on the right side.
            // Touching the transparent overlay does not cancel it, so the Done button is what
            // closes it.
            var _modal = new Forms9Patch.BubblePopup(warningButton)
            {
                Padding = 10,
                Margin = 10,
                PointerLength = 8,
                OutlineRadius = 3,
                PointerTipRadius = 0,
                CancelOnPageOverlayTouch = false,
                PreferredPointerDirection = Forms9Patch.PointerDirection.Right,
                PageOverlayColor = Color.Transparent,
                PointerDirection = Forms9Patch.PointerDirection.Right,
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = {
                        warningLabel,
                        line,
                        btn

                    }

                }
            };

            // Adds the popup to the accessibility tree, with help text made of the message and the
            // button label joined by a hyphen.
            _modal.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            _modal.SetValue(AutomationProperties.HelpTextProperty, warningLabel.Text + "-" + btn.Text);
            _modal.IsVisible = true;

            if (_mainPage != null)
            {
                // Covers the parent layout in a light gray at 90% opacity while the popup is open.
                _mainPage.BackgroundColor = Color.FromRgba(0.75, 0.75, 0.75, 0.9);
            }
            // Lays the button out again at its current bounds, then gives it a solid white, fully
            // opaque background so it stands out from the dimmed layout.
            this.warningButtonImage.Layout(new Rectangle(warningButtonImage.X, warningButtonImage.Y, warningButtonImage.Width, warningButtonImage.Height));
            this.warningButtonImage.BackgroundColor = Color.White;
            this.warningButtonImage.Opacity = 1;

            _modalPopup = _modal;
        }

        void Btn_Clicked(object sender, EventArgs e)
        {
            // Undoes the dimming and the button highlight set by the warning handler, then hides
            // the stored popup.
            if (_mainPage != null)
            {
                _mainPage.BackgroundColor = Color.Transparent;
            }
            this.warningButtonImage.BackgroundColor = Color.Transparent;
            _modalPopup.IsVisible = false;
        }

        public void SetParentView(AbsoluteLayout view)
        {
            _mainPage = view;
        }
    }
}
