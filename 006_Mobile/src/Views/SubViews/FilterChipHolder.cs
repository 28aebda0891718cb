using Mobile.ViewModels;
using Xamarin.Forms;

namespace Mobile.Views.SubViews
{
    /// <summary>
    /// The text of an applied filter on its chip above the theme list.
    /// </summary>
    public class FilterChipHolder : ContentView
    {
        public FilterChipHolder(string labelName, ExpandableListElementViewModel viewModel)
        {
            LabelName = labelName;
            ViewModel = viewModel;
            Content = new Label { Text = labelName, VerticalOptions = LayoutOptions.Center, Style = (Style)Application.Current.Resources["DescriptionText"] };
        }

        public string LabelName { get; }

        public ExpandableListElementViewModel ViewModel { get; }
    }
}
