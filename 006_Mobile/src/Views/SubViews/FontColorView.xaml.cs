/*
 * Builds a row of round color swatches from the bound view model's font color list and tracks
 * which one is chosen. Setting the binding context rebuilds the swatches, reads the stored index
 * from the view model, highlights that swatch and wires the Apply and Cancel commands. A tap
 * writes the tapped swatch's index to the view model at once. Apply keeps that index and saves the
 * project; Cancel puts back the index read when the swatches were built.
 */
using System;
using System.Linq;
using Mobile.Views;
using System.Threading.Tasks;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views.SubViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FontColorView : ContentView
    {
        StackLayout parent;

        /// <summary>
        /// Assigned on each binding context change; stays null if the context is another type, in
        /// which case nothing is built.
        /// </summary>
        MultiSurfaceProductBuilderViewModel _viewModel;

        /// <summary>
        /// Index stored in the view model when the swatches were built; Cancel restores it.
        /// </summary>
        int previousFontColorIndex;

        /// <summary>
        /// Index last chosen by a tap; Apply writes it to the view model.
        /// </summary>
        int selectedFontColorIndex;

        public FontColorView()
        {
            InitializeComponent();
        }

        #region Binding

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == BindingContextProperty.PropertyName)
            {
                // Only a context with a non-null font color list clears and rebuilds the swatches,
                // so an earlier set of swatches stays otherwise.
                _viewModel = BindingContext as MultiSurfaceProductBuilderViewModel;

                if (_viewModel?.FontColorList != null)
                {
                    ThemeContainer.Children.Clear();

                    AddFontColorButtons(_viewModel.FontColorList.ToArray());

                    // Starting the selection at the stored index lets Apply with no tap keep the
                    // current color.
                    selectedFontColorIndex = previousFontColorIndex;

                    SetUpApplyCancelCommandForMultiSurfaceBuilder();
                }
            }
        }

        #endregion

        #region UI

        public void AddFontColorButtons(string[] list)
        {
            int i = 0;
            // Needs _viewModel already assigned; if the stored index is outside the list, no
            // swatch is highlighted.
            previousFontColorIndex = _viewModel.GetPreviousFontColorIndex();

            foreach (string value in list)
            {
                Button colorButton = new Button();
                colorButton.BackgroundColor = Color.FromHex(value);
                colorButton.HeightRequest = 32;
                colorButton.WidthRequest = 32;
                colorButton.CornerRadius = 20;
                colorButton.Margin = 5;
                colorButton.BorderWidth = 2;
                colorButton.BorderColor = Color.FromHex("#000000");

                //Accessibility
                colorButton.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                // Suffixes count from 1, so the third swatch gets the resource text followed by
                // "3".
                colorButton.AutomationId = Mobile.Localization.Resx.AppResources.AccessibilityColorScheme + (i + 1).ToString();

                colorButton.Clicked += ColorRadioButton_Clicked;
                Frame buttonParent = CreateFrameAroundFontColorButton(colorButton);
                parent = ThemeContainer;

                parent.Children.Add(buttonParent);

                // Highlighting only after the Frame is added matters because SetColorRadioButton
                // reads the button's parent Frame.
                if (i == previousFontColorIndex)
                {
                    this.SetColorRadioButton(colorButton);
                }

                i++;
            }
        }

        Frame CreateFrameAroundFontColorButton(Button button)
        {
            return new Frame() { BorderColor = Color.FromHex("#000000"), CornerRadius = 40, Content = button, HasShadow = false, Padding = 0 };
        }

        void ColorRadioButton_Clicked(object sender, EventArgs e)
        {
            if (ThemeContainer.Children == null)
                return;

            Button senderButton = sender as Button;
            int i = 0;

            // Every child of ThemeContainer is expected to be a Frame wrapping a Button, as
            // AddFontColorButtons builds them.
            foreach (Frame child in ThemeContainer.Children)
            {
                Button button = child.Content as Button;
                ResetColorRadioButton(button);

                // The index is found by comparing hex colors, so if two entries share a color the
                // last matching position wins.
                if (button.BackgroundColor.ToHex().Equals(senderButton.BackgroundColor.ToHex()))
                {
                    selectedFontColorIndex = i;
                    // Writing to the view model on each tap previews the color before Apply or
                    // Cancel.
                    _viewModel.FontColorIndex = selectedFontColorIndex;
                }
                i++;
            }

            SetColorRadioButton(senderButton);
        }
        #endregion

        #region Helpers

        void SetColorRadioButton(Button btn)
        {
            btn.CornerRadius = 20;
            btn.BorderColor = Color.FromHex("#3071A9");
            btn.BorderWidth = 2;

            // Only works on a button already wrapped by CreateFrameAroundFontColorButton; the
            // Frame border shows the selection.
            Frame parent = btn.Parent as Frame;
            parent.BorderColor = Color.FromHex("#3071A9");
        }

        void ResetColorRadioButton(Button btn)
        {
            btn.CornerRadius = 20;
            btn.BorderColor = Color.FromHex("#000000");

            Frame parent = btn.Parent as Frame;
            parent.BorderColor = Color.FromHex("#000000");
        }

        void SetUpApplyCancelCommandForMultiSurfaceBuilder()
        {
            ApplyAndCancelButton.ApplyCommand = new Command(async () =>
            {
                _viewModel.FontColorIndex = selectedFontColorIndex;
                _viewModel.HasContent = false;
                _viewModel.ChangeControlView();
                // The save runs on a thread-pool thread after the view has already been switched
                // back.
                await Task.Run(async ()=> 
                {
                    await _viewModel.SaveProject();
                });
            });

            ApplyAndCancelButton.CancelCommand = new Command(() =>
            {
                _viewModel.FontColorIndex = previousFontColorIndex;
                _viewModel.HasContent = false;
                _viewModel.ChangeControlView();
            });
        }

        protected override void OnChildRemoved(Element child)
        {
            base.OnChildRemoved(child);
        }
        #endregion
    }
}
