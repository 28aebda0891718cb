/*
 * Builds the filter panel once, in the constructor: each entry of the three FilterOptions tables
 * becomes a FilterSelect and an ExpandableListElement row, followed by a thin black separator. One
 * tap recognizer serves every row, and _options maps the tapped row back to its option. The three
 * buttons get the same Filters collection that taps change, so a command reads the selection as it
 * stands when pressed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Mobile.Controls;
using Mobile.Localization.Resx;
using Mobile.Models.FilterSelection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views.SubViews
{
    /// <summary>
    /// The theme filter panel: one row per option of FilterOptions (orientation, number of photos,
    /// theme colour). A tap toggles the option; Clear, Cancel and Continue hand the whole option
    /// list to the page's view model.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterThemeControl : ContentView
    {
        readonly TapGestureRecognizer _optionTapped = new TapGestureRecognizer();
        /// <summary>
        /// Keyed by row reference, and each row is new, so every option has its own entry and
        /// OptionTapped always finds the option for its sender.
        /// </summary>
        readonly Dictionary<ExpandableListElement, FilterSelect> _options = new Dictionary<ExpandableListElement, FilterSelect>();

        public ObservableCollection<FilterSelect> Filters { get; } = new ObservableCollection<FilterSelect>();

        public FilterThemeControl()
        {
            InitializeComponent();
            _optionTapped.Tapped += OptionTapped;

            AddGroup(FilterOptions.CardOrientation.Select(o => new FilterSelect
            {
                Filter = o.Key,
                ContentThemePropertyType = FilterSelect.Orientation,
                Value = o.Value
            }));
            // DefaultIfEmpty keeps Max from throwing on an empty table. With counts 1, 2 and 3,
            // mostPhotos is 3, so only the 3 option gets OrMore, and a theme with 5 photos passes
            // it.
            var mostPhotos = FilterOptions.NumberOfPhotos.Values.DefaultIfEmpty(0).Max();
            // Sorted by count, so the rows appear in ascending order and the OrMore option comes
            // last.
            AddGroup(FilterOptions.NumberOfPhotos.OrderBy(o => o.Value).Select(o => new FilterSelect
            {
                Filter = o.Key,
                ContentThemePropertyType = FilterSelect.NumberOfPhotos,
                Value = o.Value,
                OrMore = o.Value == mostPhotos
            }));
            AddGroup(FilterOptions.ThemeColor.Select(o => new FilterSelect
            {
                Filter = o.Key,
                ContentThemePropertyType = FilterSelect.ThemeColor,
                Colors = o.Value.ToArray()
            }));

            ThemeFilterClear.CommandParameter = Filters;
            ThemeFilterCancel.CommandParameter = Filters;
            ThemeFilterContinue.CommandParameter = Filters;
        }

        private void AddGroup(IEnumerable<FilterSelect> options)
        {
            foreach (var option in options)
            {
                var row = new ExpandableListElement(option.Filter);
                // The option keeps the row's view model so that a tap can reach the row through
                // it.
                option.ViewModel = row.ViewModel;
                _options[row] = option;
                row.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                row.GestureRecognizers.Add(_optionTapped);
                Filters.Add(option);

                FilterThemeControlPage.Children.Add(row);
                FilterThemeControlPage.Children.Add(new BoxView { HeightRequest = 1, BackgroundColor = Color.Black, HorizontalOptions = LayoutOptions.FillAndExpand });
            }
        }

        private void OptionTapped(object sender, System.EventArgs e)
        {
            var row = (ExpandableListElement)sender;
            var option = _options[row];
            option.isSelected = !option.isSelected;
            // Runs after isSelected has flipped, and the help text set next announces the new
            // state to screen readers.
            option.ViewModel.ButtonTapped();
            row.SetValue(AutomationProperties.HelpTextProperty,
                option.Filter + (option.isSelected ? AppResources.AccessibilitySelected : AppResources.AccessibilityNotSelected));
        }
    }
}
