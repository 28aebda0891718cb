/*
 * Shows a slider whose stops are a bound set of integer font sizes, draws tick marks and size
 * labels under it, and passes the chosen size to a MultiSurfaceProductBuilderViewModel. Setting
 * ItemSource sets the slider's range, and every height or width change of the slider rebuilds the
 * ticks and labels. When a drag ends, the thumb snaps to the nearest size and the size is written
 * to both CurrentSelectedFontSize and the view model. The BindingContext must be that view model
 * before the slider is built or dragged, because both read _viewModel. Apply saves the project,
 * and Cancel restores the size captured when the BindingContext was set.
 */
using System;
using System.Linq;
using Mobile.Controls;
using Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views.SubViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TickSliderView : ContentView
    {
        /// <summary>
        /// The sizes are read many times with Count and ElementAt, and their order is the order of
        /// the ticks. Spacer widths are the gaps between neighbouring positions, so they are only
        /// positive when the sizes rise.
        /// </summary>
        public static readonly BindableProperty ItemSourceProperty =
            BindableProperty.Create(nameof(ItemSource), typeof(System.Collections.Generic.IEnumerable<int>),
                typeof(TickSliderView), null);

        public System.Collections.Generic.IEnumerable<int> ItemSource
        {
            get { return (System.Collections.Generic.IEnumerable<int>) GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }

        /// <summary>
        /// This property is two-way, so the snapped integer value of the slider flows back to the
        /// binding source.
        /// </summary>
        public static readonly BindableProperty SelectedValueProperty =
                     BindableProperty.Create(nameof(CurrentSelectedFontSize), typeof(int),
                         typeof(TickSliderView), null, BindingMode.TwoWay);

        public int CurrentSelectedFontSize
        {
            get { return (int)GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }

        /// <summary>
        /// This value is captured whenever the BindingContext changes and is put back by the Cancel
        /// command.
        /// </summary>
        private int _previousSelectedFontSize;

        private MultiSurfaceProductBuilderViewModel _viewModel;

        public TickSliderView()
        {
            InitializeComponent();

            // Tick positions depend on the slider's measured size, so they are rebuilt after
            // layout rather than here.
            slider.PropertyChanged += Slider_PropertyChanged;

            // Fires when the slider is finished being moved by the user
            slider.DragCompleted += Slider_DragCompleted;
            slider.SeekBarColor = Color.FromHex("#333333");

            SetApplyCancelCommand();
        }

        /// <summary>
        /// Fires when the Property of on the view has changed. Will repopulate the Tick Marks and Labels
        /// </summary>
        /// <param name="propertyName"></param>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(ItemSource))
            {
                if (ItemSource != null)
                {
                    slider.ItemSourceCount = ItemSource.Count();
                    slider.ItemSource = ItemSource;

                    // Maximum is set before Minimum so that raising the range from the slider's
                    // default of 0 to 1 never leaves Minimum above Maximum. Minimum can't equal
                    // Maximum, so a single size is set as the Maximum only.
                    slider.Maximum = ItemSource.Max();
                    if(ItemSource.Count() > 1)
                    {
                        slider.Minimum = ItemSource.Min();
                    }
                }
            }
            else if(propertyName == nameof(BindingContext))
            {
                if (BindingContext == null)
                    return;
                // The cast throws if the BindingContext is any other type. A null context is
                // skipped above and keeps the previous view model.
                _viewModel = (MultiSurfaceProductBuilderViewModel)BindingContext;
                // This snapshot is taken before the user moves the slider, so Cancel can return to
                // it.
                _previousSelectedFontSize = _viewModel.SelectedFontSize;
            }
        }

        private void Slider_DragCompleted(object sender, EventArgs e)
        {
            var _slider = (TickSlider) sender;
            // Make sure that the nearest slider item is selected
            if (ItemSource.Count() == 1)
            {
                // Slider snaps to the minumum value before you select the tick
                _slider.Value = ItemSource.Min();
                // When slider has a max and min of the same number, avoid dragging of the slider
                CurrentSelectedFontSize = Convert.ToInt32(_slider.Value);
                _viewModel.SelectedFontSize = CurrentSelectedFontSize;
            }
            else
            {
                // This finds the nearest size. For sizes 10, 12 and 14 and a value of 12.9, the
                // distances are 2.9, 0.9 and 1.1, so index 1 wins and the slider snaps to 12. On a
                // tie, the strict comparison keeps the earlier size.
                var currentvalue = _slider.Value;
                var smallest = 0;
                var smallestvalue = double.MaxValue;

                for (var i = 0; i < ItemSource.Count(); i++)
                {
                    var distance = Math.Abs(currentvalue - ItemSource.ElementAt(i));
                    if (distance < smallestvalue)
                    {
                        smallest = i;
                        smallestvalue = distance;
                    }
                }

                _slider.Value = ItemSource.ElementAt(smallest);
                // The accessibility name and help text are set from the view model's size.
                _slider.SetValue(AutomationProperties.NameProperty, _viewModel.SelectedFontSize);
                _slider.SetValue(AutomationProperties.HelpTextProperty,
                    Mobile.Localization.Resx.AppResources.AccessibilityHelpFontSizeSet 
                    + _viewModel.SelectedFontSize);

                CurrentSelectedFontSize = Convert.ToInt32(_slider.Value);
                _viewModel.SelectedFontSize = CurrentSelectedFontSize;
            }
        }

        /// <summary>
        /// Called everytime the Height or Width of the Slider changes
        /// Needs to fires when the height/width is greater than 0
        /// Nessecary to build the slider and positon the tick marks properly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Slider_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var slider = sender as Slider;
            // A height change always rebuilds. A width change rebuilds only once the height is
            // positive, so the ticks are not positioned while the slider has no size.
            if (e.PropertyName == "Height")
            {
                BuildSlider();
            }
            else if (e.PropertyName == "Width" && slider.Height > 0)
            {
                BuildSlider();
            }
        }

        /// <summary>
        /// Builds the Slider and TickMarks using BoxViews 
        /// </summary>
        private void BuildSlider()
        {
            // The left margin equals the thumb offset, so the seek bar starts where the first tick
            // is placed.
            slider.Margin = new Thickness(slider.ThumbOffSet, 0, 20, 0);
            LabelStack.Children.Clear();
            TickStack.Children.Clear();
            if (ItemSource != null)
            {
                // With no sizes nothing is drawn, and the slider value is not synced.
                if(ItemSource.Count() == 0)
                {
                    return;
                }
                var TickHeight = 9d;
                var TickWidth = 0d;
                var PreviousXDouble = 0d;

                for (var i = 0; i < ItemSource.Count(); i++)
                {

                    // Value - Minimum / Maximum - Minimum * Stack Width = (X-Position of Tickmark)
                    var XPositionDouble =
                        ((ItemSource.ElementAt(i) - slider.Minimum) /
                            (slider.Maximum - slider.Minimum) * slider.SeekBarWidth) - 5 + slider.X;

                    // This is the gap from the previous tick, and the first tick's gap is measured
                    // from 0. The spacer below uses it minus 2 to leave room for the tick.
                    TickWidth = XPositionDouble - PreviousXDouble;
                    PreviousXDouble = XPositionDouble;

                    // This condition is false only when the list holds a single size, so a lone
                    // tick gets no spacer before it.
                    if (!(i == 0 && i == ItemSource.Count() - 1))
                    {
                        // TickStack spacer (empty)
                        var spacerBox = new BoxView
                        {
                            BackgroundColor = Color.Transparent,

                            WidthRequest = TickWidth - 2,
                            HeightRequest = TickHeight
                        };
                        TickStack.Children.Add(spacerBox);
                    }

                        // Visible Tick Mark
                        var tickBox = new BoxView
                        {
                            BackgroundColor = Color.Black,
                            WidthRequest = 1,
                            HeightRequest = TickHeight
                        };

                    {
                        tickBox.Layout(new Rectangle(
                            XPositionDouble,
                            tickBox.Y,
                            tickBox.Width,
                            tickBox.Height));
                    }

                    TickStack.Children.Add(tickBox);

                    // The first pass only adds a leading spacer of X − 5. Each later pass i adds
                    // the label for size i − 1, so labels trail the ticks by one pass, and the
                    // last pass adds the final label itself.
                    if (i == 0)
                    {
                        var box = new BoxView
                        {
                            WidthRequest = XPositionDouble - 5,
                            BackgroundColor = Color.Transparent
                        };

                        LabelStack.Children.Add(box);
                        // A single size has no later pass to carry its label, so it is added here.
                        if (ItemSource.Count() == 1)
                            LabelStack.Children.Add(new Label { Text = ItemSource.ElementAt(0).ToString(), LineBreakMode = LineBreakMode.NoWrap });
                        // This skips the label code below, which would otherwise read
                        // ElementAt(-1).
                        continue;
                    }

                    // Label
                    var label = new Label
                    {
                        Text = ItemSource.ElementAt(i - 1).ToString(),
                        HorizontalTextAlignment = TextAlignment.Start,
                        BackgroundColor = Color.Transparent,
                        WidthRequest = TickWidth,
                        FontSize = 16,
                        LineBreakMode = LineBreakMode.NoWrap

                    };

                    label.Layout(new Rectangle(
                        XPositionDouble,
                        LabelStack.Y,
                        label.Width,
                        label.Height));

                    LabelStack.Children.Add(label);

                    // Only the last size has no later pass to label it. It therefore gets its own
                    // label here and a fixed 45-unit trailing spacer in the tick row.
                    if (i == ItemSource.Count() - 1)
                    {
                        var labelMax = new Label
                        {
                            Text = ItemSource.ElementAt(i).ToString(),
                            HorizontalTextAlignment = TextAlignment.Start,
                            BackgroundColor = Color.Transparent,
                            LineBreakMode = LineBreakMode.NoWrap,
                            BindingContext = this
                        };
                        labelMax.Layout(new Rectangle(
                            XPositionDouble,
                            LabelStack.Y,
                            labelMax.Width,
                            labelMax.Height));

                        LabelStack.Children.Add(labelMax);

                        var spacerBox = new BoxView
                        {
                            WidthRequest = 45,
                            BackgroundColor = Color.Transparent,
                            HeightRequest = TickHeight
                        };
                        TickStack.Children.Add(spacerBox);
                    }
                }

                // After each rebuild, the thumb is moved to the view model's size and the bindable
                // property is resynced, which needs _viewModel to be set already.
                slider.Value = _viewModel.SelectedFontSize;
                slider.SetValue(AutomationProperties.NameProperty, _viewModel.SelectedFontSize);
                slider.SetValue(AutomationProperties.HelpTextProperty,
                    "Font size is now set to " + _viewModel.SelectedFontSize);
                CurrentSelectedFontSize = Convert.ToInt32(slider.Value);
            }
        }

        private void SetApplyCancelCommand()
        {
            // Apply commits the slider value, switches the control view, and then awaits the
            // project save on a thread-pool task.
            ApplyAndCancelButton.ApplyCommand = new Command(async () => {
                UpdateSize();
                _viewModel.ChangeControlView();

                await System.Threading.Tasks.Task.Run(async () =>
                {
                    await _viewModel.SaveProject();
                });

            });
            // Cancel puts the slider and the view model back to the size captured at
            // BindingContext time and clears HasContent before switching the view.
            ApplyAndCancelButton.CancelCommand = new Command(() => {
                slider.Value = _previousSelectedFontSize;
                _viewModel.SelectedFontSize = _previousSelectedFontSize;
                _viewModel.HasContent = false;
                _viewModel.ChangeControlView();
            });
        }

        private void UpdateSize()
        {
            // The slider value is rounded to an int and pushed to both the bindable property and
            // the view model.
            CurrentSelectedFontSize = Convert.ToInt32(slider.Value);
            _viewModel.SelectedFontSize = CurrentSelectedFontSize;
            _viewModel.HasContent = false;
        }
    }
}
