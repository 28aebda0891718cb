/*
 * Holds one theme entry for a list: its ids, surface and color indexes, selection flag, cover
 * image and title.
 */
using Bradetec.Libraries.Common.Models.Content;

namespace Mobile.ViewModels.GreetingCardsExtendedView
{
    public class ListOfThemesViewModel : BaseViewModel
    {
        public int ThemeId { get; set; }
        public int SurfaceIndex { get; set; }
        public int ColorIndex { get; set; }
        private string _coverImage;
        private string _themeTitle;
        public Theme Theme { get; set; }
        public bool HasCoverImage { get; set; }
        public string CoverImage
        {
            get { return _coverImage; }
            // The value is stored before OnPropertyChanged, so a listener reading CoverImage sees
            // it; only this and ThemeTitle notify, other properties set silently.
            set { _coverImage = value; OnPropertyChanged("CoverImage"); }
        }
        public bool IsSelected { get; set; }
        public string ThemeTitle
        {
            get { return _themeTitle; }
            set { _themeTitle = value; OnPropertyChanged("ThemeTitle"); }
        }
    }
}
