using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// Button whose height follows the culture and the font zoom: CultureHeight is the height
    /// request for languages with longer texts, FontZoomHeight the height under a large system font.
    /// </summary>
    public class CustomButton : Button
    {
        public static readonly BindableProperty CultureHeightProperty =
            BindableProperty.Create(nameof(CultureHeight), typeof(double), typeof(CustomButton), -1d);

        public static readonly BindableProperty FontZoomHeightProperty =
            BindableProperty.Create(nameof(FontZoomHeight), typeof(double), typeof(CustomButton), -1d);

        /// <summary>
        /// Whether the button is the chosen one of a row of choice buttons (surfaces).
        /// </summary>
        public bool IsSelected { get; set; }

        public double CultureHeight
        {
            get { return (double)GetValue(CultureHeightProperty); }
            set { SetValue(CultureHeightProperty, value); }
        }

        public double FontZoomHeight
        {
            get { return (double)GetValue(FontZoomHeightProperty); }
            set { SetValue(FontZoomHeightProperty, value); }
        }
    }
}
