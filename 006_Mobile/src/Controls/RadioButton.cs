/*
 * Shows one of two images depending on the bindable bool Value. A change to Value or to either
 * image source calls UpdateImage, which sets Source to the matching image. A tap only sets Value
 * to true. It never clears it, so unchecking must come from the bound source, e.g. when another
 * choice of the group is selected.
 */
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// Radio button shown as an image: a tap sets Value, and the checked or unchecked image follows
    /// Value.
    /// </summary>
    public class RadioButton : Image
    {
        /// <summary>
        /// Binds two-way by default, so the true set by a tap goes back to the bound source.
        /// </summary>
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(bool), typeof(RadioButton), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RadioButton)b).UpdateImage());

        /// <summary>
        /// Both sources default to null; until one of the three properties changes, Source is left
        /// as it was.
        /// </summary>
        public static readonly BindableProperty CheckedImageSourceProperty =
            BindableProperty.Create(nameof(CheckedImageSource), typeof(ImageSource), typeof(RadioButton), null,
                propertyChanged: (b, o, n) => ((RadioButton)b).UpdateImage());

        public static readonly BindableProperty UnCheckedImageSourceProperty =
            BindableProperty.Create(nameof(UnCheckedImageSource), typeof(ImageSource), typeof(RadioButton), null,
                propertyChanged: (b, o, n) => ((RadioButton)b).UpdateImage());

        public RadioButton()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => OnTapped();
            GestureRecognizers.Add(tap);
        }

        public bool Value
        {
            get { return (bool)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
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

        /// <summary>
        /// Virtual, so subclasses can change what a tap does. Tapping a button that is already
        /// checked sets the same value, which raises no change and leaves the image alone.
        /// </summary>
        protected virtual void OnTapped()
        {
            Value = true;
        }

        void UpdateImage()
        {
            // When the matching source is null, Source becomes null and no image shows.
            Source = Value ? CheckedImageSource : UnCheckedImageSource;
        }
    }
}
