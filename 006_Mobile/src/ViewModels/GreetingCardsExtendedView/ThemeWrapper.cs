using Bradetec.Libraries.Common.Models.Content;
using MvvmHelpers;

namespace Mobile.ViewModels.GreetingCardsExtendedView
{
    /// <summary>
    /// A theme in the preview carousel with the surface and colour the shopper is looking at.
    /// CoverImage follows the chosen surface and colour.
    /// </summary>
    public class ThemeWrapper : ObservableObject
    {
        private string _coverImage;
        private string _themeTitle;

        public string ThemeId { get; set; }
        public Theme Theme { get; set; }
        public bool HasCoverImage { get; set; }
        public bool IsSelected { get; set; }
        public int SurfaceIndex { get; set; }
        public int ThemeColorIndex { get; set; }

        public string CoverImage
        {
            get => _coverImage;
            set { _coverImage = value; OnPropertyChanged(nameof(CoverImage)); }
        }

        public string ThemeTitle
        {
            get => _themeTitle;
            set { _themeTitle = value; OnPropertyChanged(nameof(ThemeTitle)); }
        }

        /// <summary>
        /// Shows the cover of the current surface in the current colour, when the theme has one.
        /// </summary>
        public void UpdateCoverImage()
        {
            if (Theme == null || ThemeColorIndex >= Theme.Types.Length)
                return;
            var covers = Theme.Types[ThemeColorIndex].CoverImages;
            HasCoverImage = covers.Length > 0;
            if (HasCoverImage)
                CoverImage = covers[SurfaceIndex < covers.Length ? SurfaceIndex : 0];
        }
    }
}
