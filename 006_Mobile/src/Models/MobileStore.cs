using MvvmHelpers;

namespace Mobile.Models
{
    /// <summary>
    /// A store of the store search: its number (the pickup location), its name, its address (as
    /// one line and in parts), its phone and a map picture.
    /// </summary>
    public class MobileStore : ObservableObject
    {
        private bool _selected;

        public string Id { get; set; }
        public string PlaceName { get; set; }
        public string AddressSummary { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string PostalCode { get; set; }
        public string Phone { get; set; }
        public string MapImage { get; set; }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }
    }
}
