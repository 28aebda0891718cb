/*
 * Converts a byte array of thumbnail data into an ImageSource, one way only.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace Mobile.Converters
{
    /// <summary>
    /// Turns thumbnail bytes into an ImageSource; no bytes give no image.
    /// </summary>
    public class MediaThumbToImageSource : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a byte array, and an empty array, gives null.
            if (!(value is byte[] bytes) || bytes.Length == 0)
                return null;
            // Each load makes a new stream over the same array, so a reload reads it from the
            // start.
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
