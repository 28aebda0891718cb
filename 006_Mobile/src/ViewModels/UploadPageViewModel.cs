using System.Windows.Input;
using Mobile.Views;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// The upload start page: upload into an existing Photo Center album, or name a new one (the
    /// name row shows once "add new album" is chosen).
    /// </summary>
    public class UploadPageViewModel : BaseViewModel
    {
        private Color _backgroundColorBtn = Color.White;
        private Color _textColor = Color.FromHex("#3071a9");
        private bool _isHidden;

        public UploadPageViewModel(INavigation navigation)
        {
            Navigation = navigation;
            AddNewAlbumCommand = new Command(AddNewAlbum);
            GoToUploadSelectImagesCommand = new Command(async () => await Navigation.PushAsync(new UploadSelectAlbumPage()));
        }

        public ICommand AddNewAlbumCommand { get; }

        public ICommand GoToUploadSelectImagesCommand { get; }

        /// <summary>
        /// Background of the "add new album" button: primary colour once chosen.
        /// </summary>
        public Color BackgroundColorBtn
        {
            get => _backgroundColorBtn;
            set { _backgroundColorBtn = value; OnPropertyChanged(); }
        }

        public Color TextColor
        {
            get => _textColor;
            set { _textColor = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Shows the album name row; despite the name, true means shown.
        /// </summary>
        public bool IsHidden
        {
            get => _isHidden;
            set { _isHidden = value; OnPropertyChanged(); }
        }

        private void AddNewAlbum()
        {
            BackgroundColorBtn = Color.FromHex("#3071A9");
            TextColor = Color.White;
            IsHidden = true;
        }
    }
}
