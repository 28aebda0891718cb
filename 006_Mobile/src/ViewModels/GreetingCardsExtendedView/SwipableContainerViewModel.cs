/*
 * Keeps one theme of the shared collection selected: setting SelectedTheme clears IsSelected on
 * the old wrapper, sets it on the new one, derives Title and CurrentIndex from it, raises the
 * change and then calls the two reset actions. The reset actions are whatever the view assigns and
 * may be left null. The index, title and visibility setters raise a change on every set, even for
 * an equal value.
 */
using System;
using MvvmHelpers;

namespace Mobile.ViewModels.GreetingCardsExtendedView
{
    /// <summary>
    /// The swipeable list of themes on the preview page: the shown theme, its position ("2/7") and
    /// the page title follow the swipes. A new theme resets the surface and colour buttons.
    /// </summary>
    public class SwipableContainerViewModel : BaseViewModel
    {
        private ThemeWrapper _selectedTheme;
        private string _currentIndex;
        private string _title;
        private bool _themeIndexVisible = true;

        public SwipableContainerViewModel(ObservableRangeCollection<ThemeWrapper> themes)
        {
            CardThemesLists = themes;
        }

        public ObservableRangeCollection<ThemeWrapper> CardThemesLists { get; }

        public Action ResetSurfaceStack { get; set; }

        public Action ResetColorStack { get; set; }

        public ThemeWrapper SelectedTheme
        {
            get => _selectedTheme;
            set
            {
                // Setting the theme already shown returns here, so it neither raises a change nor
                // resets the buttons.
                if (_selectedTheme == value)
                    return;
                if (_selectedTheme != null)
                    _selectedTheme.IsSelected = false;
                _selectedTheme = value;
                // A null theme clears the selection but keeps the old title and position.
                if (_selectedTheme != null)
                {
                    _selectedTheme.IsSelected = true;
                    Title = _selectedTheme.ThemeTitle;
                    // For example, the third of seven themes gives IndexOf 2 and "3/7".
                    CurrentIndex = $"{CardThemesLists.IndexOf(_selectedTheme) + 1}/{CardThemesLists.Count}";
                }
                OnPropertyChanged(nameof(SelectedTheme));
                ResetSurfaceStack?.Invoke();
                ResetColorStack?.Invoke();
            }
        }

        public string CurrentIndex
        {
            get => _currentIndex;
            set { _currentIndex = value; OnPropertyChanged(nameof(CurrentIndex)); }
        }

        public string Title
        {
            get => _title;
            set { _title = value; OnPropertyChanged(nameof(Title)); }
        }

        public bool ThemeIndexVisible
        {
            get => _themeIndexVisible;
            set { _themeIndexVisible = value; OnPropertyChanged(nameof(ThemeIndexVisible)); }
        }

        public ThemeWrapper GetSelectedTheme()
        {
            return SelectedTheme;
        }
    }
}
