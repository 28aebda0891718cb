/*
 * Backs a page that lists content themes for one product, category and subcategory, letting the
 * user sort them, filter them and open one. Setup wires the commands, shows a loading page and
 * starts the fetch, which fills ContentThemes (the list on screen) and ContentThemesSearching (the
 * full fetched set that filtering and "show all" rebuild from). The sort and filter overlays dim
 * the page through PageStackOpacity and PageEnabled, and their Continue and Cancel commands
 * rebuild ContentThemes. Applied filters live in OldSelectedFilter and appear as removable chips
 * in FilterHolder, a StackLayout passed in from the view, whose close icons share one tap
 * recognizer that routes to RemoveFilter. Choosing a theme, or getting back exactly one, goes
 * through NavigateToNextPage, which syncs the theme's fonts before leaving the page. Many
 * properties are plain auto-properties, so the methods raise OnPropertyChanged for them by hand
 * after changing them.
 */
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Extensions;

using Mobile.Controls;
using Mobile.Helpers;
using Mobile.Localization.Resx;
using Mobile.Models;
using Mobile.Models.Functions;
using Mobile.Services;
using Mobile.Services.Content;
using Mobile.Services.FontFamily;
using Mobile.Views;
using Mobile.Views.SubViews;

using MvvmHelpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class ProductThemePageViewModel : BaseViewModel
    {
        private bool _isBusy, _isSelected, _isSortThemeVisible;
        /// <summary>
        /// Field initializers run before the constructor body, so the first constructor replaces
        /// this DependencyService instance with the one it is given, while the second keeps it.
        /// </summary>
        private readonly ILoadingPageService _loadingPageService = DependencyService.Get<ILoadingPageService>();

        private readonly IFontCache _fontCacheService = App.Container.GetInstance<IFontCache>();

        private IContentService _contentService;
        /// <summary>
        /// GetThemes overwrites its Name once per fetched theme, so it ends up holding the last
        /// theme's name.
        /// </summary>
        private Theme _contentTheme;
        private readonly Bradetec.Libraries.Common.Models.Content.Category _contentCategory;
        private bool _pageEnabled = true;

        private string _categoryTitle, _themeCoverImage;
        /// <summary>
        /// Has no change notification of its own; ToggleNoThemeAvailablePrompt sets it and raises
        /// the event.
        /// </summary>
        public bool NoThemeResults { get; set; } = false;
        public bool PageEnabled
        {
            get => _pageEnabled;
            set {
                _pageEnabled = value;
                OnPropertyChanged(nameof(PageEnabled));
            }
        }
        /// <summary>
        /// The list the page displays; sort, filter and show-all all clear it and refill it from
        /// another collection.
        /// </summary>
        public ObservableRangeCollection<Theme> ContentThemes { get; set; }
        /// <summary>
        /// Holds every theme from the fetch in fetch order; in this class only GetThemes adds to
        /// it, and filtering always starts from it.
        /// </summary>
        public ObservableRangeCollection<Theme> ContentThemesSearching { get; set; }
        public bool IsFilterThemeVisible { get; set; } = false;
        /// <summary>
        /// 0.4 while the sort or filter overlay is open and 1 otherwise; the setter does not
        /// notify, so callers raise the event.
        /// </summary>
        public double PageStackOpacity { get; set; } = 1;
        /// <summary>
        /// The filter options the filter view passed on its last Continue; RemoveFilter finds a
        /// chip's option in here by its Filter text.
        /// </summary>
        public ObservableCollection<FilterSelect> SelectedFilter { get; protected set; }
        /// <summary>
        /// The filters currently applied; it stays null until the first Continue, and Cancel uses
        /// it to restore the view's selection.
        /// </summary>
        public ObservableCollection<FilterSelect> OldSelectedFilter { get; protected set; }
        public bool IsFilterHolderVisible { get; set; }
        /// <summary>
        /// Assigned from the command parameter in OpenFilterOptions; chips are added to and removed
        /// from its Children.
        /// </summary>
        public StackLayout FilterHolder { get; set; }
        public string ThemeCover { 
            get => _themeCoverImage; 
            set {
                _themeCoverImage = value;
                OnPropertyChanged(nameof(ThemeCover)); 
            } }


        public string CategoryTitle { 
            get => _categoryTitle; 
            set { 
                _categoryTitle = value; 
                OnPropertyChanged(nameof(CategoryTitle)); 
            } 
        }
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }
        public bool IsSortThemeVisible
        {
            get { return _isSortThemeVisible;}
            set
            {
                _isSortThemeVisible = value;
                OnPropertyChanged(nameof(IsSortThemeVisible));
            }
        }
        /// <summary>
        /// One recognizer is shared by every chip's close icon; RemoveFilter tells the chips apart
        /// through the sender.
        /// </summary>
        TapGestureRecognizer RemoveFilterTapRecognizer = new TapGestureRecognizer();
        public ProductThemePageViewModel(INavigation navigation, ILoadingPageService loadingPageService, string product, int category, int subCategory)
        {
            _loadingPageService = loadingPageService;
            Setup(navigation, product,category,subCategory);
            
        }
        public ProductThemePageViewModel(INavigation navigation,string product, int category, int subCategory)
        {
            Setup(navigation, product,category,subCategory);
        }
        /// <summary>
        /// The loading page is shown before the fetch starts, and Setup does not wait for
        /// GetThemes; GetThemes hides the loading page itself, or hands that job to
        /// NavigateToNextPage when only one theme comes back.
        /// </summary>
        private void Setup(INavigation navigation, string product, int category, int subCategory)
        {
            Navigation = navigation;
            _contentTheme = new Theme();
            ContentThemes = new ObservableRangeCollection<Theme>();
            ContentThemesSearching = new ObservableRangeCollection<Theme>();
            _contentService = new ContentService();
            // Pushes a preview page with a new, empty Theme and no swipe view model.
            ExpandSelectedThemeCommand = new Command(async () => await GoToSelectedTheme());
            _loadingPageService.InitLoadingPage(new LoadingIndicatorPage());
            _loadingPageService.ShowLoadingPage();
            GetThemes(product,category,subCategory);
            OpenFilteringOptionsCommand = new Command(async (filterHolder) => await OpenFilterOptions(filterHolder));
            OpenSortingOptionsCommand = new Command(() =>
            {
                OpenSortingOptions();
            });
            ThemeFilterViewClearTappedCommand = new Command(async (selectedFilters) => await ClearFilter(selectedFilters));
            ThemeFilterViewCancelTappedCommand = new Command(async (selectedFilters) => await FilterViewCancelTapped(selectedFilters));
            ThemeFilterViewContinueTappedCommand = new Command(async (selectedFilters) => await FilterViewContinueTapped(selectedFilters));
            ThemeSortViewCancelTapped = new Command(() =>
            {
                ThemeSortViewCancel();
            });
            // Shows the loading page around the re-sort only when it is not already showing, and
            // hides it afterwards.
            ThemeSortViewContinueTapped = new Command(async (selectedSortOption) => {
                if (!_loadingPageService.IsShowing)
                {
                    _loadingPageService.ShowLoadingPage();
                }

                await ThemeSortViewContinue(selectedSortOption);
                
                if (_loadingPageService.IsShowing)
                {
                    _loadingPageService.HideLoadingPage();
                }

            });

            // Subscribed once here, so each tap on any chip's close icon calls RemoveFilter once.
            RemoveFilterTapRecognizer.Tapped += RemoveFilter;
            
        }

        public ICommand OpenSortingOptionsCommand { get; protected set; }
        public ICommand OpenFilteringOptionsCommand { get; protected set; }
        public ICommand ExpandSelectedThemeCommand { get; protected set; }
        public ICommand ThemeFilterViewClearTappedCommand { get; protected set; }
        public ICommand ThemeFilterViewCancelTappedCommand { get; protected set; }
        public ICommand ThemeFilterViewContinueTappedCommand { get; protected set; }
        public object SwipableContaineViewModel { get; private set; }
        public ICommand ThemeSortViewCancelTapped { get; protected set; }
        public ICommand ThemeSortViewContinueTapped { get; protected set; }
        private async Task GoToSelectedTheme()
        {
            await Navigation.PushAsync(new ProductPreviewPage(new Theme(), null));
        }
        /// <summary>
        /// Asks the content service for themes matching one product, the category, the subcategory
        /// and the catalogue id stored in Settings. If the result is null, both lists stay empty
        /// and the loading page is hidden.
        /// </summary>
        private async Task GetThemes(string product, int category, int subcategory)
        {
            var request = new GetContentThemesRequest(App.MobileApp.ClientDetails)
            {
                Products = new[] { product },
                Category = category,
                SubCategory = subcategory,
                CatalogueId = Settings.ContentCatalogueId
            };
            var result = await _contentService.GetContentThemesResult(request);

            if (result != null)
            {
                // Both collections get the same themes; ContentThemesSearching is kept as the
                // baseline for later filtering.
                ContentThemes.AddRange(result.Themes, NotifyCollectionChangedAction.Add);
                ContentThemesSearching.AddRange(result.Themes, NotifyCollectionChangedAction.Add);
                foreach (var theme in ContentThemes)
                {
                    _contentTheme.Name = theme.Name;
                }
                // With a single theme the list page is skipped and the app goes straight on; the
                // early return leaves the loading page for NavigateToNextPage to hide.
                if (result.Themes.Count == 1)
                {
                    NavigateToNextPage(result.Themes.First());
                    return;
                }
            }
            if (_loadingPageService.IsShowing)
            {
                _loadingPageService.HideLoadingPage();
            }
        }
        /// <summary>
        /// Cancelling closes the overlay and leaves the current order as it was.
        /// </summary>
        private void ThemeSortViewCancel()
        {
            PageEnabled = true;
            RemoveSortViewPop();
        }
        /// <summary>
        /// Copies what is on screen, which may already be a filtered subset, then refills
        /// ContentThemes in the chosen order, so a sort only applies to the themes currently shown.
        /// A later filter change or show-all rebuilds from ContentThemesSearching in fetch order,
        /// which drops the sort. A null selection puts the copied themes back unchanged.
        /// </summary>
        private async Task ThemeSortViewContinue(object selectedSort)
        { 
            var unsortedThemes = new MvvmHelpers.ObservableRangeCollection<Theme>();
            unsortedThemes.AddRange(ContentThemes, NotifyCollectionChangedAction.Add);
            ContentThemes?.Clear();
            if (selectedSort == null)
            {
                ContentThemes.AddRange(unsortedThemes, NotifyCollectionChangedAction.Add);
            }
            if (selectedSort is SortSelect)
            {
                SortSelect sortOption = selectedSort as SortSelect;
                switch (sortOption.Value)
                {
                    case SortingOptionEnum.AtoZ:
                        ContentThemes.AddRange(unsortedThemes.OrderBy(x => x.Name).ToList(), NotifyCollectionChangedAction.Add);
                        break;
                    case SortingOptionEnum.ZtoA:
                        ContentThemes.AddRange(unsortedThemes.OrderByDescending(x => x.Name).ToList(), NotifyCollectionChangedAction.Add);
                        break;
                    case SortingOptionEnum.NewtoOld:
                        ContentThemes.AddRange(unsortedThemes.OrderByDescending(x => x.DateAdded).ToList(), NotifyCollectionChangedAction.Add);
                        break;
                    case SortingOptionEnum.OldtoNew:
                        ContentThemes.AddRange(unsortedThemes.OrderBy(x => x.DateAdded).ToList(), NotifyCollectionChangedAction.Add);
                        break;
                    case SortingOptionEnum.MostPopular:
                        // Ascending by PopularityIndex, so a lower index comes first: indexes 3,
                        // 1, 2 are shown as 1, 2, 3.
                        ContentThemes.AddRange(unsortedThemes.OrderBy(x => x.PopularityIndex).ToList(), NotifyCollectionChangedAction.Add);
                        break;
                }
            }
            // Raised after the refill so bindings that watch the property itself, and not only the
            // collection events, also update.
            OnPropertyChanged(nameof(ContentThemes));
            PageEnabled = true;
            RemoveSortViewPop();
        }

        /// <summary>
        /// Keeps the chip container for later Continue and Clear calls, hides the no-results prompt
        /// while the overlay covers the page, and dims and disables the page.
        /// </summary>
        private async Task OpenFilterOptions(object filterHolder)
        {
            FilterHolder = (StackLayout)filterHolder;
            IsFilterThemeVisible = true;
            ToggleNoThemeAvailablePrompt(false);
            PageEnabled = false;
            PageStackOpacity = .4;
            OnPropertyChanged(nameof(PageStackOpacity));
            OnPropertyChanged(nameof(IsFilterThemeVisible));
            CheckVisibiltyOfFilterHolder();
        }

        /// <summary>
        /// IsSortThemeVisible and PageEnabled notify through their setters, so only
        /// PageStackOpacity needs an explicit event.
        /// </summary>
        private void OpenSortingOptions()
        {
            IsSortThemeVisible = true;
            PageStackOpacity = .4;
            PageEnabled = false;
            OnPropertyChanged(nameof(PageStackOpacity));
        }

        /// <summary>
        /// Unselects every option, forgets the applied filters and removes all chips, then hides
        /// the chip row. ContentThemes is not rebuilt here; the list changes on the next Continue.
        /// </summary>
        private async Task ClearFilter(object selectedFilters)
        {
            UnSelectAllSelectFilterControl();
            OldSelectedFilter?.Clear();
            if (FilterHolder != null)
            {
                FilterHolder.Children?.Clear();
            }

            CheckVisibiltyOfFilterHolder();
        }

        /// <summary>
        /// Puts the view's radio buttons back to what was applied before the overlay opened. If
        /// nothing has ever been applied, every offered option is unselected. Otherwise each
        /// offered option is selected only if it is in OldSelectedFilter, and the second loop then
        /// re-selects every applied filter.
        /// </summary>
        private async Task FilterViewCancelTapped(object FiltersFromView)
        {

            ObservableCollection<FilterSelect> Filters = FiltersFromView as ObservableCollection<FilterSelect>;
            if (OldSelectedFilter == null)
            {
                foreach (FilterSelect newlySelected in Filters)
                {
                    newlySelected.ViewModel?.UnselectRadioButtonMethod();
                }
            }
            else
            {
                foreach (FilterSelect newlySelected in Filters)
                {
                    if (OldSelectedFilter.Contains(newlySelected))
                    {
                        newlySelected.ViewModel?.SelectRadioButtonMethod();
                        newlySelected.isSelected = true;
                    }
                    else
                    {
                        newlySelected.ViewModel?.UnselectRadioButtonMethod();
                        newlySelected.isSelected = false;
                    }
                }

                foreach (FilterSelect onFilter in OldSelectedFilter)
                {
                    onFilter.ViewModel?.SelectRadioButtonMethod();
                    onFilter.isSelected = true;
                }
            }
            RemoveFilterViewPop();
            PageEnabled = true;
            CheckVisibiltyOfFilterHolder();

           // OpenFilterOptions hid the no-results prompt, so it is shown again when the list on
           // screen is empty.
           ToggleNoThemeAvailablePrompt(IsThemesEmpty());
        }

        /// <summary>
        /// Needs FilterHolder, so the filter view must have been opened through OpenFilterOptions
        /// first. Rebuilds the applied set from the view's options: with A and C selected and B
        /// not, OldSelectedFilter becomes [A, C], two chips are added and the themes are filtered.
        /// With nothing selected, the applied set stays empty, every theme is shown and the chip
        /// row is hidden.
        /// </summary>
        private async Task FilterViewContinueTapped(object selectedFilters)
        {
            OldSelectedFilter = new ObservableCollection<FilterSelect>();
            FilterHolder.Children?.Clear();
            SelectedFilter = (ObservableCollection<FilterSelect>)selectedFilters;

            int countFilter = SelectedFilter.Where(x => x.isSelected).Count();

            if (countFilter > 0)
            { 
                foreach (var filter in SelectedFilter)
                {
                    if (filter.isSelected)
                    {
                        OldSelectedFilter.Add(filter);
                        AddFilterToDisplay(filter);
                    } else
                    {
                        OldSelectedFilter.Remove(filter);
                    }
                
                }

                ApplyFiltersToDisplayThemes();
            } else
            {
                DisplayAllThemes();
            }

            RemoveFilterViewPop();
            PageEnabled = true;
            CheckVisibiltyOfFilterHolder();
        }

        /// <summary>
        /// Builds a chip as a Frame holding a horizontal StackLayout of [FilterChipHolder, close
        /// image]. RemoveFilter depends on this shape: the image's Parent is the StackLayout, whose
        /// first child is the FilterChipHolder, and Parent.Parent is the Frame.
        /// </summary>
        private void AddFilterToDisplay(FilterSelect filter)
        {
            Frame filterViewHolder = new Frame
            {
                Style = (Style)Application.Current.Resources["FilterHolder"]
            };

            StackLayout filterHolder = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };

            filterHolder.Children.Add(new FilterChipHolder(filter.Filter, filter.ViewModel));

            Xamarin.Forms.Image removeImage = new Xamarin.Forms.Image
            {
                Source = "icon_close.xml",
                HeightRequest = 16,
                WidthRequest = 16
            };
            // Keeps the close icon in the accessibility tree with a name, plus help text that ends
            // with the filter's text.
            removeImage.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            removeImage.SetValue(AutomationProperties.NameProperty, AppResources.AccessibilityRemoveFilterButton);
            removeImage.SetValue(AutomationProperties.HelpTextProperty, AppResources.AccessibilityHelpToRemoveFilter + filter.Filter);
            removeImage.GestureRecognizers.Add(RemoveFilterTapRecognizer);

            filterHolder.Children.Add(removeImage);
            filterViewHolder.Content = filterHolder;
            filterViewHolder.SetValue(AutomationProperties.NameProperty, filter.Filter + AppResources.AccessibilityFilterApplied);

            FilterHolder.Children.Add(filterViewHolder);
        }

        /// <summary>
        /// A null OldSelectedFilter counts as no filters, because the null-conditional Count
        /// compares as false.
        /// </summary>
        private void CheckVisibiltyOfFilterHolder()
        {
            if (OldSelectedFilter?.Count > 0)
            {
                IsFilterHolderVisible = true;
                OnPropertyChanged(nameof(IsFilterHolderVisible));
            } else
            {
                IsFilterHolderVisible = false;
                OnPropertyChanged(nameof(IsFilterHolderVisible));
            }
        }


        /// <summary>
        /// Walks up from the tapped icon to its chip, finds the matching option in SelectedFilter
        /// by the chip's LabelName (First throws if no option has that text), unselects it, drops
        /// it from the applied set and removes the chip. The list is then refiltered, or restored
        /// in full if that was the last filter.
        /// </summary>
        private void RemoveFilter(object sender, EventArgs e)
        {
            ToggleNoThemeAvailablePrompt(false);
            Xamarin.Forms.Image image = (Xamarin.Forms.Image)sender;
            StackLayout parent = (StackLayout)image.Parent;
            FilterChipHolder removedFilter = (FilterChipHolder)parent.Children[0]; 
            var control = SelectedFilter.Where(x => x.Filter == removedFilter.LabelName).First();
            control.isSelected = false;
            control.ViewModel.UnselectRadioButtonMethod();
            OldSelectedFilter.Remove(control);
            if (FilterHolder.Children.Contains((Frame)image.Parent.Parent))
            {
                FilterHolder.Children.Remove((Frame)image.Parent.Parent);
            }
            CheckVisibiltyOfFilterHolder();

            if (HasZeroFiltersSelected())
            {
                DisplayAllThemes();
            } else
            ApplyFiltersToDisplayThemes();
        }

        /// <summary>
        /// Does nothing until a filter view has passed its options on Continue.
        /// </summary>
        void UnSelectAllSelectFilterControl()
        {
            if (SelectedFilter == null)
            {
                /*do nothing*/
            }
            else
            {
                foreach (FilterSelect filter in SelectedFilter)
                {
                    filter.isSelected = false;
                    filter.ViewModel?.UnselectRadioButtonMethod();
                }
            }
        }

        /// <summary>
        /// True once any filter group has failed for the current theme, which lets
        /// ApplyFiltersToDisplayThemes stop early.
        /// </summary>
        public bool HasFiltersInCategoryNotApplied(IList<bool> filterPassState)
        {
            return filterPassState.Any(x => !x); 
        }

        /// <summary>
        /// All returns true for an empty list; ApplyFiltersToDisplayThemes is only called with at
        /// least one filter applied, so each list it checks has at least one slot.
        /// </summary>
        public bool HasFiltersInCategoryApplied(IList<bool> filterPassState)
        {
            return filterPassState.All(x => x == true);
        }

        public bool HasZeroFiltersSelected()
        {
            return OldSelectedFilter.Count == 0;
        }

        public bool IsThemesEmpty()
        {
            return this.ContentThemes == null || this.ContentThemes.Count == 0;
        }

        /// <summary>
        /// True when the group at this index already has a slot in the list.
        /// </summary>
        public bool TotalFiltersInGroupGreaterThanCurrent(int currentFilterInGroup, IList<bool> filterPassState)
        {
            return filterPassState.Count > currentFilterInGroup;
        }

        /// <summary>
        /// Keeps one slot per filter group. It appends a slot for a new group, or overwrites a slot
        /// only while it is still false, so a true is never turned back to false. For example,
        /// [false] at index 0 with a match becomes [true].
        /// </summary>
        public void CheckIfFilterNeedsToBeAdded(int currentFilterInGroup, IList<bool> filterPassState, bool isFilterAppliedInGroup)
        {
            if (TotalFiltersInGroupGreaterThanCurrent(currentFilterInGroup, filterPassState))
            {
                if (filterPassState[currentFilterInGroup] == false)
                {
                    filterPassState[currentFilterInGroup] = isFilterAppliedInGroup;
                }
            }
            else
            {
                filterPassState.Add(isFilterAppliedInGroup);
            }
        }
        



        /// <summary>
        /// Keeps a theme when, for every group of applied filters, at least one filter in that
        /// group matches it (OR within a group, AND across groups). Example: group X with filters A
        /// and B, group Y with filter C. A theme matching B and C gives [false] after A, [true]
        /// after B, then [true, true] and is kept; a theme matching A but not C gives [true, false]
        /// and is dropped.
        /// </summary>
        private void ApplyFiltersToDisplayThemes()
        {
            ContentThemes?.Clear();

            // Groups by the string ContentThemePropertyType, so filters sharing a type are
            // combined with OR.
            var typeMap = OldSelectedFilter.GroupBy(x => x.ContentThemePropertyType);

            foreach (var theme in ContentThemesSearching)
            {
                IList<bool> filterPassState = new List<bool>();


                //Iterate through filter groups for Portraits; for Landscapes; etc
                int categoryIndex = 0;
                foreach (IGrouping<string, FilterSelect> filterGroupIGrouping in typeMap) //For each portraits, landscapes, and etc...
                {
                    // Stops at the first group that failed; the false left in the list excludes
                    // the theme below.
                    if (HasFiltersInCategoryNotApplied(filterPassState))
                    {
                        break;
                    }
                    bool filterAppliedForCategory = false;

                    foreach (FilterSelect filterSelect in filterGroupIGrouping)
                    {
                        // Once a filter in the group matches, the rest of that group is skipped.
                        if (!filterAppliedForCategory)
                        {
                            filterAppliedForCategory = filterSelect.IsSameAsFilter(theme);
                            CheckIfFilterNeedsToBeAdded(categoryIndex, filterPassState, filterAppliedForCategory);
                        }
                        
                    }

                    categoryIndex++;
                }

                if (HasFiltersInCategoryApplied(filterPassState))
                {
                    ContentThemes.Add(theme);
                }
            }

            // Shows the no-results prompt when no theme passes.
            ToggleNoThemeAvailablePrompt(IsThemesEmpty());

            OnPropertyChanged(nameof(ContentThemes));
        }

        /// <summary>
        /// Restores every fetched theme in fetch order, dropping any sort.
        /// </summary>
        private void DisplayAllThemes()
        {
            ContentThemes?.Clear();
            ContentThemes.AddRange(ContentThemesSearching, NotifyCollectionChangedAction.Add);
            OnPropertyChanged(nameof(ContentThemes));
        }

        /// <summary>
        /// RemoveFilterView sets auto-properties that do not notify, so this wrapper raises both
        /// events.
        /// </summary>
        private void RemoveFilterViewPop()
        {
            RemoveFilterView();

            OnPropertyChanged(nameof(IsFilterThemeVisible));
            OnPropertyChanged(nameof(PageStackOpacity));
        }

        /// <summary>
        /// IsSortThemeVisible already notifies through its setter, so only the opacity event is
        /// raised here.
        /// </summary>
        private void RemoveSortViewPop()
        {
            RemoveSortView();

            OnPropertyChanged(nameof(PageStackOpacity));
        }

        /// <summary>
        /// Raises no events, so a caller that uses it directly must notify IsFilterThemeVisible and
        /// PageStackOpacity itself.
        /// </summary>
        public void RemoveFilterView()
        {
            IsFilterThemeVisible = false;
            PageStackOpacity = 1;
        }

        public void RemoveSortView()
        {
            IsSortThemeVisible = false;
            PageStackOpacity = 1; 
        }



        /// <summary>
        /// Being async void, the caller carries on without waiting. It shows the loading page on
        /// the main thread, then on a worker task either awaits GoToMultiSurfaceBuilder when the
        /// working product's attributes say to skip the expanded theme page for the current
        /// culture, or builds the preview page. It then syncs the theme's fonts and finally pushes
        /// the page, if one was built, and hides the loading page on the main thread.
        /// </summary>
        public async void NavigateToNextPage(Theme SelectedTheme)
        {
            ProductPreviewPage nextPage = null;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!_loadingPageService.IsShowing)
                {
                    _loadingPageService.ShowLoadingPage();
                }
            });

            await Task.Run(async () =>
            {
                if (App.WorkingProduct.Type.Attributes.SkipExpandedThemePageView(App.CultureInfo.Name))
                {
                    await GoToMultiSurfaceBuilder(SelectedTheme);
                }
                else
                {
                    nextPage = CallNextPage(SelectedTheme);
                }
            });

            // A null or empty FontPaths skips the font sync.
            if (SelectedTheme.FontPaths != null && SelectedTheme.FontPaths.Count() != 0)
            {
                await _fontCacheService.SyncFonts(SelectedTheme.FontPaths);
            }

            // Navigation and the loading page are touched on the main thread; when the
            // multi-surface branch was taken, nextPage is null and only the loading page is
            // hidden.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (nextPage != null)
                {
                    await Navigation.PushAsync(nextPage);
                }

                if (_loadingPageService.IsShowing)
                {
                    _loadingPageService.HideLoadingPage();
                }
            });

        }

        /// <summary>
        /// Wraps every theme currently on screen, in its current filtered and sorted order, so the
        /// swipe view shows the same set, and marks the chosen one by Id. Each theme's cover comes
        /// from its first type, so Types must have at least one entry; a first type with no cover
        /// images gives HasCoverImage false and a null CoverImage.
        /// </summary>
        private ProductPreviewPage CallNextPage(Theme selectedTheme)
        {
            var themeList = new ObservableRangeCollection<GreetingCardsExtendedView.ThemeWrapper>();
            foreach (Theme theme in ContentThemes)
            {
                bool hasImage;
                if (theme.Types[0].CoverImages.Count() == 0)
                {
                    hasImage = false;
                }
                else
                {
                    hasImage = true;
                }

                themeList.Add(new GreetingCardsExtendedView.ThemeWrapper
                {
                    ThemeId = theme.Id,
                    HasCoverImage = hasImage,
                    CoverImage = hasImage ? theme.Types[0].CoverImages[0] : null,
                    IsSelected = selectedTheme.Id == theme.Id,
                    Theme = theme,
                    ThemeTitle = theme.Name
                });
            }

            var viewModel = new GreetingCardsExtendedView.SwipableContainerViewModel(themeList);

            return new ProductPreviewPage(selectedTheme, viewModel);
        }

        /// <summary>
        /// Public way for callers to set IsBusy.
        /// </summary>
        public void SetActivityIndicator(bool isBusy)
        {
            IsBusy = isBusy;
            OnPropertyChanged(nameof(IsBusy));
        }

        /// <summary>
        /// Sets the flag that shows or hides the no-results prompt and raises its change event,
        /// since NoThemeResults does not notify.
        /// </summary>
        private void ToggleNoThemeAvailablePrompt(bool isVisible)
        {
            NoThemeResults = isVisible;
            OnPropertyChanged(nameof(NoThemeResults));
        }
    }
}
