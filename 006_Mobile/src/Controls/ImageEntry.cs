/*
 * Holds the settings of an entry with an image beside its text: the image name, its height and
 * width, and which side it sits on. They are bindable, so XAML can set or bind them. Nothing in
 * this class draws the image; it only stores these values for whatever renders the entry.
 */
using Xamarin.Forms;

namespace Mobile.Controls
{
    public enum ImageAlignment
    {
        Left,
        Right
    }

    /// <summary>
    /// Entry with an image (for example the quantity arrows) drawn on its left or right side.
    /// </summary>
    public class ImageEntry : Entry
    {
        /// <summary>
        /// Defaults to an empty string rather than null, so an entry with no image set reads "".
        /// </summary>
        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(string), typeof(ImageEntry), string.Empty);

        /// <summary>
        /// Default 40 for both height and width, so an unset size gives a 40 by 40 image.
        /// </summary>
        public static readonly BindableProperty ImageHeightProperty =
            BindableProperty.Create(nameof(ImageHeight), typeof(int), typeof(ImageEntry), 40);

        public static readonly BindableProperty ImageWidthProperty =
            BindableProperty.Create(nameof(ImageWidth), typeof(int), typeof(ImageEntry), 40);

        /// <summary>
        /// Left unless set; the only other value is Right.
        /// </summary>
        public static readonly BindableProperty ImageAlignmentProperty =
            BindableProperty.Create(nameof(ImageAlignment), typeof(ImageAlignment), typeof(ImageEntry), ImageAlignment.Left);

        public string Image
        {
            get { return (string)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public int ImageHeight
        {
            get { return (int)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public int ImageWidth
        {
            get { return (int)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public ImageAlignment ImageAlignment
        {
            get { return (ImageAlignment)GetValue(ImageAlignmentProperty); }
            set { SetValue(ImageAlignmentProperty, value); }
        }
    }
}
