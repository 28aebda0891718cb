using System;
using System.Globalization;
using Mobile.Localization.Resx;
using Xamarin.Forms;

namespace Mobile.Converters
{
    /// <summary>
    /// Style of an address row's select button: the secondary style for the address as entered,
    /// the primary style for a suggested address.
    /// </summary>
    public class AddressValidationButtonColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var key = value as string == AppResources.UseAddressEntered ? "LargeButtonSecondary" : "LargeButtonPrimary";
            return Application.Current.Resources[key];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
