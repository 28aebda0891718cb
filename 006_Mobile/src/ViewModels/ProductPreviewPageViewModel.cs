using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Bradetec.Libraries.Common.Models.Content;
using Mobile.ViewModels.GreetingCardsExtendedView;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The theme preview: surface and colour buttons change the cover of the theme shown in the
    /// carousel, and Personalize opens the builder with that theme in the chosen colour.
    /// </summary>
    public class ProductPreviewPageViewModel : BaseViewModel
    {
        private readonly Theme _theme;
        private bool _isSelected;

        /// <summary>
        /// Answers the theme shown in the carousel (set by the page to the swipe view model).
        /// </summary>
        public Func<ThemeWrapper> GetSelectedTheme;

        public ProductPreviewPageViewModel(INavigation navigation, Theme theme)
        {
            Navigation = navigation;
            _theme = theme;
            ColorRadioButtonClickedCommand = new Command<int>(ChangeColor);
            ChangeSurfaceCommand = new Command<int>(ChangeSurface);
            GoToMultiSurfaceBuilderCommand = new Command(async () => await GoToBuilder());
        }

        public SwipableContainerViewModel SwipableContainerViewModel { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; OnPropertyChanged(nameof(IsSelected)); }
        }

        public ICommand ColorRadioButtonClickedCommand { get; }

        public ICommand ChangeSurfaceCommand { get; }

        public ICommand GoToMultiSurfaceBuilderCommand { get; }

        private Theme CurrentTheme => GetSelectedTheme?.Invoke()?.Theme ?? _theme;

        /// <summary>
        /// One button per surface, named after the surface.
        /// </summary>
        public Task<IList<string>> GetSurfaceButtonName()
        {
            IList<string> names = CurrentTheme.PageNames.ToList();
            return Task.FromResult(names);
        }

        /// <summary>
        /// The colour of each colour variant of the theme.
        /// </summary>
        public Task<string[]> GetColor()
        {
            return Task.FromResult(CurrentTheme.Types.Select(t => t.ThemeColor).ToArray());
        }

        private void ChangeColor(int index)
        {
            var selected = GetSelectedTheme?.Invoke();
            if (selected == null)
                return;
            selected.ThemeColorIndex = index;
            selected.UpdateCoverImage();
        }

        private void ChangeSurface(int index)
        {
            var selected = GetSelectedTheme?.Invoke();
            if (selected == null)
                return;
            selected.SurfaceIndex = index;
            selected.UpdateCoverImage();
        }

        private async Task GoToBuilder()
        {
            var selected = GetSelectedTheme?.Invoke();
            var theme = selected?.Theme ?? _theme;
            theme.SelectedThemeColorIndex = selected?.ThemeColorIndex ?? 0;
            await GoToMultiSurfaceBuilder(theme);
        }
    }
}
