/*
 * The row is built in code, with its view model as binding context. That view model is exposed so
 * the owning list can change the row's state. Which mark shows comes only from the view model's
 * flags, and the row adds no tap handling of its own.
 */
using Mobile.ViewModels;
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// A row of an option list: the option's name and a radio mark (or a dropdown arrow when the
    /// row has a button name), bound to its ExpandableListElementViewModel.
    /// </summary>
    public class ExpandableListElement : ContentView
    {
        public ExpandableListElementViewModel ViewModel { get; }

        public ExpandableListElement(string name) : this(new ExpandableListElementViewModel(name))
        {
        }

        public ExpandableListElement(string name, string buttonName) : this(new ExpandableListElementViewModel(name, buttonName))
        {
        }

        /// <summary>
        /// Both public constructors end here, each with a new view model, so rows share no state.
        /// </summary>
        private ExpandableListElement(ExpandableListElementViewModel viewModel)
        {
            ViewModel = viewModel;
            BindingContext = viewModel;

            var label = new Label { VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.StartAndExpand };
            label.SetBinding(Label.TextProperty, nameof(ExpandableListElementViewModel.LabelName));
            // Font size is bound too, so the view model can set the size of each row.
            label.SetBinding(Label.FontSizeProperty, nameof(ExpandableListElementViewModel.FontSize));

            // Empty circle: the unselected radio mark.
            var radio = new Label { Text = "\u25CB", VerticalOptions = LayoutOptions.Center };
            radio.SetBinding(IsVisibleProperty, nameof(ExpandableListElementViewModel.IsRadioButtonVisible));
            var radioSelected = new Label { Text = "\u25C9", VerticalOptions = LayoutOptions.Center };
            radioSelected.SetBinding(IsVisibleProperty, nameof(ExpandableListElementViewModel.IsRadioButtonSelected));
            // While IsRadioButtonSelected is true, the trigger sets the empty circle's IsVisible
            // to false on top of its IsRadioButtonVisible binding. The empty and filled marks then
            // do not show together.
            radio.Triggers.Add(new DataTrigger(typeof(Label))
            {
                Binding = new Binding(nameof(ExpandableListElementViewModel.IsRadioButtonSelected)),
                Value = true,
                Setters = { new Setter { Property = IsVisibleProperty, Value = false } }
            });

            // Down arrow, shown only by IsDropDownArrowVisible and independent of the radio marks.
            var arrow = new Label { Text = "\u25BE", VerticalOptions = LayoutOptions.Center };
            arrow.SetBinding(IsVisibleProperty, nameof(ExpandableListElementViewModel.IsDropDownArrowVisible));

            // The label expands and pushes the marks to the right end. The children follow it in
            // order: empty circle, filled circle, arrow.
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(12, 10),
                Children = { label, radio, radioSelected, arrow }
            };
        }
    }
}
