/*
 * Builds a row of color buttons, each wrapped in a black-bordered frame inside ThemeContainer, and
 * tracks which one is selected. When the binding context changes to one of two view models, the
 * container is cleared on the main thread and rebuilt from that model's colors. Clicking a button
 * resets every frame's border, re-highlights the clicked one and stores its position in
 * SelectedButtonIndex, which is pushed into the multi-surface model right away. For that model,
 * Apply also saves the project, while Cancel restores the index captured when the context was set.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Bradetec.Libraries.Telemetry;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Localization.Resx;

namespace Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThemeColorView : ContentView
    {
        private ProductPreviewPageViewModel _productPreviewVm;
        private MultiSurfaceProductBuilderViewModel _multiSurfaceVm;
        private string[] _colorsList;
        /// <summary>
        /// Theme index read from the multi-surface model when the binding context is set; Cancel
        /// returns to it.
        /// </summary>
        private int _prevThemeColorIndex;

        public ThemeColorView View { get; set; }

        private readonly ITelemetryService _telemetryService = App.Container.GetInstance<ITelemetryService>();

        public ThemeColorView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Zero-based position of the highlighted button within ThemeContainer.
        /// </summary>
        public int SelectedButtonIndex { get; set; }

        public void Addbuttons(string[] list)
        {
            int buttonNumber = 0;

            foreach (var color in list)
            {
                var newButton = new Button
                {
                    BindingContext = _productPreviewVm,
                    BackgroundColor = Color.FromHex(color),
                    HeightRequest = 32,
                    WidthRequest = 32,
                    Margin = 5
                };

                // Each button runs the product preview model's command with its zero-based
                // position as parameter, and the local Clicked handler also runs to move the
                // highlight.
                newButton.SetBinding(Button.CommandProperty, nameof(ProductPreviewPageViewModel.ColorRadioButtonClickedCommand));
                newButton.CommandParameter = buttonNumber;
                newButton.Clicked += ThemeColorControl_ColorRadioButton_Clicked;

                newButton.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                // Automation ids are one-based, so the third color gets the resource prefix
                // followed by 3.
                newButton.AutomationId = $"{AppResources.AccessibilityColorScheme}{buttonNumber+1}";

                Frame addFrameAroundThemeButtons = CreateFrameAroundThemeColorButtons(newButton);
                ThemeContainer.Children.Add(addFrameAroundThemeButtons);
                ThemeContainer.ForceLayout();
                buttonNumber++;
            }
        }

        /// <summary>
        /// The frame carries the visible selection border; SetSelectedRadioButton and
        /// ResetColorRadioButton reach it through the button's Parent.
        /// </summary>
        private Frame CreateFrameAroundThemeColorButtons(Button button)
        {
            return new Frame
            {
                BorderColor = Color.FromHex("#000000"),
                CornerRadius = 40,
                Content = button,
                HasShadow = false,
                Padding = new Thickness(0)
            };
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Only a change of BindingContext triggers a rebuild; other property changes just pass
            // to the base.
            if (propertyName.Equals(BindingContextProperty.PropertyName))
            {
                if (BindingContext is MultiSurfaceProductBuilderViewModel)
                {
                    _multiSurfaceVm = BindingContext as MultiSurfaceProductBuilderViewModel;
                    // UI work is queued to the main thread, and the previous theme index is
                    // captured before rebuilding so Cancel can return to it.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ThemeContainer.Children.Clear();
                        _prevThemeColorIndex = _multiSurfaceVm.ThemeColorIndex;
                        SetupButtonsForMultiSurfaceBuilder();
                    });
                }
                if (BindingContext is ProductPreviewPageViewModel)
                {
                    _productPreviewVm  = BindingContext as ProductPreviewPageViewModel;
                    Device.BeginInvokeOnMainThread(() => {
                        ThemeContainer.Children.Clear();
                        SetupButtonForProductPreview();
                    });
                    
                }
            }
        }

        /// <summary>
        /// Nothing is awaited, so the method finishes synchronously; a null or empty list leaves
        /// the container as it is.
        /// </summary>
        public async Task AddThemeColorControlbuttonsAsync(string[] list)
        {
            int buttonNumber = 0;

            if (list == null || list.Length == 0)
            {
                return;
            }

            if (list.Length != 0)
            {
                foreach (var color in list)
                {
                    var newButton = new Button
                    {
                        BackgroundColor = Color.FromHex(color),
                        HeightRequest = 32,
                        WidthRequest = 32,
                        Margin = 5,
                        CornerRadius = 20
                    };

                    // The frame is built before selection because SetSelectedRadioButton reads the
                    // button's Parent to recolor the frame border.
                    Frame addFrameAroundThemeButtons = CreateFrameAroundThemeColorButtons(newButton);

                    if (SelectedButtonIndex == buttonNumber)
                    {
                        SetSelectedRadioButton(newButton);
                    }

                    newButton.Clicked += ThemeColorControl_ColorRadioButton_Clicked;
                    newButton.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                    newButton.AutomationId = $"{AppResources.AccessibilityColorScheme}{buttonNumber + 1}";
                    ThemeContainer.Children.Add(addFrameAroundThemeButtons);
                    ThemeContainer.ForceLayout();
                    buttonNumber++;
                }
            }
        }

        private async void ThemeColorControl_ColorRadioButton_Clicked(object sender, EventArgs e)
        {

            int buttonNumber = 0;

            if (ThemeContainer.Children == null) return;

            var button = sender as Button;
            // Every frame is reset and the clicked button is found by comparing hex colors, so if
            // two buttons share a color the later position is stored.
            foreach (Frame f in ThemeContainer.Children)
            {
                var btn = f.Content as Button;
                ResetColorRadioButton(btn);

                if (btn.BackgroundColor.ToHex().Equals(button.BackgroundColor.ToHex()))
                {
                    SelectedButtonIndex = buttonNumber;
                }

                buttonNumber++;
            }


            SetSelectedRadioButton(button);

            // Only the multi-surface model receives the index here; the product preview model gets
            // it through the bound command.
            if (_multiSurfaceVm != null)
            {
                _multiSurfaceVm.ThemeColorIndex = SelectedButtonIndex;
            }
        }

        private void SetSelectedRadioButton(Button btn)

        {
            btn.CornerRadius = 20;
            btn.BorderColor = (Color)Application.Current.Resources["ColorPrimary"];
            btn.BorderWidth = 2;
            var btnFrame = btn.Parent as Frame;
            btnFrame.BorderColor = (Color)Application.Current.Resources["ColorPrimary"];
        }

        private void ResetColorRadioButton(Button btn)
        {
            btn.CornerRadius = 20;

            btn.BorderColor = Color.FromHex("#000000");
            var btnFrame = btn.Parent as Frame;
            btnFrame.BorderColor = Color.FromHex("#000000");

        }

        /// <summary>
        /// Rebinds the view to the stored product preview model, refetches its colors, then
        /// rebuilds and highlights the buttons.
        /// </summary>
        public async void ResetTheColorStack() {

            ThemeContainer.Children.Clear();
            BindingContext = _productPreviewVm;
            string[] colors = await _productPreviewVm.GetColor();
            Addbuttons(colors);

            CheckForSelectedButton();
        }

        private void CheckForSelectedButton()
        {
            if (ThemeContainer.Children == null) return;

            // Each pass resets one button and then re-highlights the button at the model's
            // selected index, so after the loop only that one keeps the primary-color border. The
            // selected index must be within the number of children.
            foreach (Frame frame in ThemeContainer.Children)
            {
                var btn = frame.Content as Button;
                ResetColorRadioButton(btn);
                var selectedIndex = _productPreviewVm.GetSelectedTheme().ThemeColorIndex;

                var selectedFrame = ThemeContainer.Children[selectedIndex] as Frame;

                var selectedBtn = selectedFrame.Content as Button;
                SetSelectedRadioButton(selectedBtn);
            }
        }

        private void SetupButtonsForMultiSurfaceBuilder()
        {
            _colorsList = _multiSurfaceVm.GetThemeColor().ToArray();
            // Schemes are numbered from one, so scheme 1 selects position 0.
            SelectedButtonIndex = _multiSurfaceVm.Template.CurrentScheme - 1;
            // Not awaited; the call still completes before the next line because the method
            // contains no awaits.
            AddThemeColorControlbuttonsAsync(_colorsList);
            SetUpApplyCancelCommandForMultiSurfaceBuilder();
        }

        private void SetupButtonForProductPreview()
        {

            string[] colorList = null;
            ApplyAndCancelButton.IsVisible = false;
            // Blocks until the colors are fetched, so the buttons are built from a filled list.
            Task.Run(async () => { colorList = await _productPreviewVm.GetColor();}).Wait();
            _colorsList = colorList;
            Addbuttons(_colorsList);
            CheckForSelectedButton();
         }

        private void SetUpApplyCancelCommandForMultiSurfaceBuilder()
        {
            ApplyAndCancelButton.ApplyCommand = new Command(async () =>
            {
                // Apply commits the selection to the model, switches the control view and saves
                // the project on a background task.
                _multiSurfaceVm.ThemeColorIndex = SelectedButtonIndex;
                _multiSurfaceVm.HasContent = false;
                _multiSurfaceVm.ChangeControlView();
                _multiSurfaceVm.IsThemeColorBeingChanged = true;
                await Task.Run(async () => { await _multiSurfaceVm.SaveProject(); });
            });

            ApplyAndCancelButton.CancelCommand = new Command(() =>
            {
                // Cancel puts both the local index and the model's back to the value captured when
                // the binding context was set.
                SelectedButtonIndex = _prevThemeColorIndex;
                _multiSurfaceVm.ThemeColorIndex = _prevThemeColorIndex;
                _multiSurfaceVm.HasContent = false;
                _multiSurfaceVm.ChangeControlView();
            });
        }

    }
}
