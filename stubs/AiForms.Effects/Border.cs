// Stand-in for AiForms.Effects.Border: the attached properties that put a border of the given width
// and colour around a view while On is true. The platform's drawing of it is not part of this
// stand-in; the values stay on the view.
using Xamarin.Forms;

namespace AiForms.Effects
{
    public static class Border
    {
        public static readonly BindableProperty OnProperty =
            BindableProperty.CreateAttached("On", typeof(bool), typeof(Border), false);

        public static readonly BindableProperty WidthProperty =
            BindableProperty.CreateAttached("Width", typeof(double), typeof(Border), 0d);

        public static readonly BindableProperty ColorProperty =
            BindableProperty.CreateAttached("Color", typeof(Color), typeof(Border), Color.Default);

        public static bool GetOn(BindableObject view) => (bool)view.GetValue(OnProperty);

        public static void SetOn(BindableObject view, bool value) => view.SetValue(OnProperty, value);

        public static double GetWidth(BindableObject view) => (double)view.GetValue(WidthProperty);

        public static void SetWidth(BindableObject view, double value) => view.SetValue(WidthProperty, value);

        public static Color GetColor(BindableObject view) => (Color)view.GetValue(ColorProperty);

        public static void SetColor(BindableObject view, Color value) => view.SetValue(ColorProperty, value);
    }
}
