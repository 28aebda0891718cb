/*
 * Builds a list of sort options from the test data's sorting titles and keeps the one the user
 * picks as a SortSelect on the Continue button's command parameter. Each title becomes an
 * ExpandableListElement followed by a one-pixel black separator, and every element shares one tap
 * recognizer. A tap toggles that element's view model. Tapping the same element twice in a row
 * clears the choice; tapping a new one records it and unselects the rest. ClearChoice resets the
 * selection, the last tapped element and the command parameter together.
 */
using Mobile.Controls;
using Mobile.Localization.Resx;
using Mobile.Models;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Views.SubViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SortingThemeControl : ContentView
    {
        /// <summary>
        /// Shared by every option, so the handler tells options apart only through sender.
        /// </summary>
        TapGestureRecognizer ContentTapped = new TapGestureRecognizer();
        IList<ExpandableListElement> AvailableSortOptions = new List<ExpandableListElement>();
        ExpandableListElement lastTappedOption;

        /// <summary>
        /// Starts as an empty SortSelect, so Continue gets that object before any tap, and null
        /// after ClearChoice.
        /// </summary>
        public SortSelect SelectedSortOption = new SortSelect();

        public SortingThemeControl()
        {
            InitializeComponent();
            AddSortOptions();

            ThemeSortContinue.CommandParameter = SelectedSortOption;
        }


        private void AddSortOptions()
        {
            ContentTapped.Tapped += ContentTappedAction;


            int index = 0;
            foreach (string SortingTitle in Models.FilterSelection_testdata_.SortingOptions.SortingTitle)
            {
                ExpandableListElement eleSortOption = new ExpandableListElement(SortingTitle);
                AvailableSortOptions.Add(eleSortOption);

                eleSortOption.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                eleSortOption.GestureRecognizers.Add(ContentTapped);
                // Stores the title's position, which the tap handler casts to SortingOptionEnum,
                // so titles must be listed in enum order; the third title gets value 2.
                eleSortOption.ViewModel.Value = index;

                SortThemeControlPage.Children.Add(eleSortOption);

                BoxView separator = new BoxView() { HeightRequest = 1, BackgroundColor = Color.Black, HorizontalOptions = LayoutOptions.FillAndExpand };
                SortThemeControlPage.Children.Add(separator);
                index++;
            }
        }


        private async void ContentTappedAction(object sender, System.EventArgs e)
        {
            if (sender is Controls.ExpandableListElement)
            {
                ExpandableListElement TappedOption = sender as ExpandableListElement;
                TappedOption.ViewModel.ButtonTapped();

                // ButtonTapped has already run for this tap, so a repeated tap only updates the
                // help text and forgets the choice.
                if (lastTappedOption == TappedOption)
                {
                    TappedOption.SetValue(AutomationProperties.HelpTextProperty, TappedOption.ViewModel.LabelName + AppResources.AccessibilityNotSelected);
                    ClearChoice();
                    return;
                }
                SelectedSortOption = new SortSelect()
                {
                    SortName = TappedOption.ViewModel.LabelName,
                    Value = (SortingOptionEnum)TappedOption.ViewModel.Value,
                };
                // Others are matched by label, so an element whose title equals the tapped one
                // stays selected.
                UnselectOtherSortOptions(AvailableSortOptions
                                            .Where(x => x.ViewModel.LabelName != TappedOption.ViewModel.LabelName)
                                            .ToList());


                TappedOption.SetValue(AutomationProperties.HelpTextProperty, TappedOption.ViewModel.LabelName + AppResources.AccessibilitySelected);
                lastTappedOption = TappedOption;

                ThemeSortContinue.CommandParameter = SelectedSortOption;
            }
        }


        async private void UnselectOtherSortOptions(IList<ExpandableListElement> SortOptions)
        {
            foreach (ExpandableListElement element in SortOptions)
            {
                element.ViewModel.UnselectRadioButtonMethod();
            }
            return;
        }


        private void UnselectAllOption(object sender, System.EventArgs e)
        {
            // Unselects every option before clearing, so the next tap on any option counts as a
            // new choice.
            AvailableSortOptions.ToList().ForEach(x => x.ViewModel.UnselectRadioButtonMethod());
            ClearChoice();
            return;
        }

        /// <summary>
        /// Forgets the chosen option, so Continue keeps the order and a later tap on that option
        /// selects it again.
        /// </summary>
        private void ClearChoice()
        {
            SelectedSortOption = null;
            lastTappedOption = null;
            ThemeSortContinue.CommandParameter = null;
        }
    }
}
