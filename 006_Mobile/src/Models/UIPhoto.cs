using Bradetec.Libraries.Common.Models;
using MvvmHelpers;
using Xamarin.Forms;

namespace Mobile.Models
{
    /// <summary>
    /// A photo as a tile of the photo grid: its place in the grid, whether it is ticked and
    /// whether its resolution suits the product.
    /// </summary>
    public class UIPhoto : ObservableObject
    {
        private bool _isSelected;
        private bool _isResolutionOkay = true;
        private ImageSource _source;

        public Photo Photo { get; set; }
        public int Index { get; set; }

        /// <summary>
        /// True while an image shows the tile, so the thumbnail renderer does it first.
        /// </summary>
        public bool isVisible { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetProperty(ref _isSelected, value);
                OnPropertyChanged(nameof(NotSelected));
            }
        }

        public bool NotSelected => !IsSelected;

        public bool IsResolutionOkay
        {
            get => _isResolutionOkay;
            set => SetProperty(ref _isResolutionOkay, value);
        }

        /// <summary>
        /// The full-size picture once the enlarged view has loaded it.
        /// </summary>
        public ImageSource Source
        {
            get => _source;
            set => SetProperty(ref _source, value);
        }
    }
}
