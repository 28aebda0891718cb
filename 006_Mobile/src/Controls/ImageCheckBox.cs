/*
 * UpdateImage recomputes Source whenever Checked or either image source changes. It also runs once
 * in the constructor, because propertyChanged does not run for default values. Both image defaults
 * load files by name.
 */
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// Check box shown as an image: the checked or unchecked image follows Checked. Taps are left to
    /// the gesture recognizers that the page adds.
    /// </summary>
    public class ImageCheckBox : Image
    {
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(ImageCheckBox), false,
                propertyChanged: (b, o, n) => ((ImageCheckBox)b).UpdateImage());

        /// <summary>
        /// The default ImageSource object is created once for the property and shared by every
        /// instance that keeps the default.
        /// </summary>
        public static readonly BindableProperty CheckedImageSourceProperty =
            BindableProperty.Create(nameof(CheckedImageSource), typeof(ImageSource), typeof(ImageCheckBox),
                ImageSource.FromFile("checkbox_checked.png"), propertyChanged: (b, o, n) => ((ImageCheckBox)b).UpdateImage());

        public static readonly BindableProperty UnCheckedImageSourceProperty =
            BindableProperty.Create(nameof(UnCheckedImageSource), typeof(ImageSource), typeof(ImageCheckBox),
                ImageSource.FromFile("checkbox_unchecked.png"), propertyChanged: (b, o, n) => ((ImageCheckBox)b).UpdateImage());

        public ImageCheckBox()
        {
            // Without this call the unchecked image would never show, since no property has
            // changed yet.
            UpdateImage();
        }

        public bool Checked
        {
            get { return (bool)GetValue(CheckedProperty); }
            set { SetValue(CheckedProperty, value); }
        }

        public ImageSource CheckedImageSource
        {
            get { return (ImageSource)GetValue(CheckedImageSourceProperty); }
            set { SetValue(CheckedImageSourceProperty, value); }
        }

        public ImageSource UnCheckedImageSource
        {
            get { return (ImageSource)GetValue(UnCheckedImageSourceProperty); }
            set { SetValue(UnCheckedImageSourceProperty, value); }
        }

        void UpdateImage()
        {
            // Setting Source changes a different property, so it does not call UpdateImage again.
            Source = Checked ? CheckedImageSource : UnCheckedImageSource;
        }
    }
}
