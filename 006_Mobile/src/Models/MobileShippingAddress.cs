/*
 * Wraps a copy of an address so a list can show it and mark one row as picked. Selected and
 * SelectButtonText raise PropertyChanged when set, so a bound row redraws when it is picked or its
 * button text changes. FullAddress and CityStatePostalCode are computed on each read.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Mobile.Models
{
    /// <summary>
    /// An address row of the address check: the address, its label (entered or suggested), its
    /// button text and whether it is the one picked.
    /// </summary>
    public class MobileShippingAddress : ShippingAddress, INotifyPropertyChanged
    {
        private bool _selected;
        private string _selectButtonText = Localization.Resx.AppResources.UseAddress;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies only the two address lines, the city, the state or province and the postal code.
        /// A null address throws at the first read.
        /// </summary>
        public MobileShippingAddress(ShippingAddress address)
        {
            AddressLine1 = address.AddressLine1;
            AddressLine2 = address.AddressLine2;
            City = address.City;
            StateProvince = address.StateProvince;
            PostalCode = address.PostalCode;
        }

        public string AddressType { get; set; }

        public string SelectButtonText
        {
            get => _selectButtonText;
            set { _selectButtonText = value; OnPropertyChanged(); }
        }

        public bool Selected
        {
            get => _selected;
            set { _selected = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// A blank or whitespace-only second line is left out, e.g. "12 Main St" rather than "12
        /// Main St, ".
        /// </summary>
        public string FullAddress => string.IsNullOrWhiteSpace(AddressLine2) ? AddressLine1 : AddressLine1 + ", " + AddressLine2;

        public string CityStatePostalCode => $"{City}, {StateProvince} {PostalCode}";

        /// <summary>
        /// CallerMemberName supplies the calling setter's name, so each setter reports its own
        /// property.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
