/*
 * Builds a row of surface buttons from names supplied by the view model and keeps their
 * highlighting in step with the current theme. The constructor and ResetSurfaceStack both block
 * until the async name list arrives, then pass it to SetUpSurfaceButtons. That method creates one
 * button per name in MainStack and binds each to ChangeSurfaceCommand with its position as the
 * parameter. It then highlights the button whose position matches the selected theme's
 * SurfaceIndex. Clicking a button highlights it and clears the highlight from the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mobile.Controls;
using Mobile.Localization.Resx;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Mobile.Views.SubViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThemeSurfacesButton : ContentView
    {
        private ProductPreviewPageViewModel _viewModel;
        IList<CustomButton> SurfaceButtons = new List<CustomButton>();
        IList<string> _surfaceButtonName = new List<string>();

        public ThemeSurfacesButton(ProductPreviewPageViewModel vm)
        {
            InitializeComponent();
            _viewModel = vm;
            this.BindingContext = _viewModel;
            // The constructor cannot await, so it blocks here until the names arrive; the buttons
            // below need the full list.
            Task.Run(async () => { _surfaceButtonName = await GetSurfaceButtonsName(); }).Wait();
            SetUpSurfaceButtons(_surfaceButtonName);
        }

        private Task<IList<String>> GetSurfaceButtonsName()
        {
            return _viewModel.GetSurfaceButtonName();
        }

        void SetUpSurfaceButtons(IList<string> buttonNames)
        {
            // Only the tracking list is emptied here; ResetSurfaceStack clears the visual children
            // before calling this method.
            SurfaceButtons.Clear();
            int index = 0;
            foreach (var buttonName in buttonNames)
            {
                var btn = new CustomButton();
                btn.Text = buttonName;
                btn.WidthRequest = 67;
                btn.HeightRequest = 40;
                btn.Padding = 0;
                btn.CornerRadius = 0;
                // The position in the list becomes the command parameter, so the third name sends
                // 2.
                btn.CommandParameter = index;
                btn.Margin = new Thickness(15, 0);
                btn.Clicked += (sender, e) =>
                {
                    if (sender is CustomButton)
                    {
                        var clickedButtn = sender as CustomButton;
                        if (!clickedButtn.IsSelected)
                        {
                            // Selected
                            SelectButtton(clickedButtn);
                            // Un-select others
                            SurfaceButtons.ToList().ForEach(x =>
                            {
                                // Other buttons are matched by Text, not by reference.
                                if (x.Text != clickedButtn.Text) { UnselectButton(x); }
                            });
                        }
                        else
                        {
                            // A click on an already selected button only reapplies the selected
                            // styling.
                            SelectButtton(clickedButtn);
                        }
                    }
                };
                // Resolves against the BindingContext view model set before this method runs.
                btn.SetBinding(Button.CommandProperty, "ChangeSurfaceCommand");
                SurfaceButtons.Add(btn);
                index++;
                MainStack.Children.Add(btn);

                //  Add extra view to align button
                if (buttonNames.Count == 2 && index == 1)
                {
                    // With exactly two names, index is 1 right after the first button, so an
                    // invisible spacer goes between the two buttons.
                    MainStack.Children.Add(new BoxView() { HeightRequest = 37, WidthRequest = 67, Opacity = 0 });
                }
            }

            // Runs after every button is in SurfaceButtons, because the highlight is chosen by
            // position in that list.
            CheckStateOfButton();
        }
        public void ResetSurfaceStack()
        {
            MainStack.Children.Clear();
            this.BindingContext = _viewModel;
            Task.Run(async () => { _surfaceButtonName = await GetSurfaceButtonsName(); }).Wait();
            // Rebuilds the list from freshly fetched names, the same way the constructor does.
            SetUpSurfaceButtons(_surfaceButtonName);
        }

        void SelectButtton(CustomButton button)
        {
            button.BackgroundColor = Color.FromHex("#3071A9");
            button.TextColor = Color.White;
            // Screen readers get the button text followed by the localized surface and selected
            // phrases.
            button.SetValue(AutomationProperties.HelpTextProperty, button.Text + AppResources.AccessibilitySurfaceText + AppResources.AccessibilitySelected);
            button.IsSelected = true;
        }

        void UnselectButton(CustomButton button)
        {
            button.BackgroundColor = Color.FromHex("#EAEAEA");
            button.TextColor = Color.FromHex("#3071A9");
            button.SetValue(AutomationProperties.HelpTextProperty, button.Text + AppResources.AccessibilitySurfaceText + AppResources.AccessibilityNotSelected);
            button.IsSelected = false;
        }

        void CheckStateOfButton()
        {
            var _selectedItem = _viewModel.GetSelectedTheme?.Invoke();
            SurfaceButtons.ToList().ForEach(x =>
            {
                // IndexOf gives the same position that was assigned as CommandParameter during
                // setup.
                if (SurfaceButtons.IndexOf(x) == _selectedItem.SurfaceIndex)
                {
                    SelectButtton(x);
                }
                else
                {
                    UnselectButton(x);
                }
            });
        }
    }
}
