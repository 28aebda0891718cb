using MvvmHelpers;

namespace Mobile.Models
{
    /// <summary>
    /// A store of the store search: its number (the pickup location), its name, its address and
    /// a map picture.
    /// </summary>
    public class MobileStore : ObservableObject
    {
        private bool _selected;

        public string Id { get; set; }
        public string PlaceName { get; set; }
        public string AddressSummary { get; set; }
        public string MapImage { get; set; }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }
    }
}
