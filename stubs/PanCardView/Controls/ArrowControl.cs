// Stand-in for PanCardView.Controls.LeftArrowControl and RightArrowControl: an arrow image at the
// side of the CardsView it sits in; a tap moves that view's selection to the previous or next item.
using Xamarin.Forms;

namespace PanCardView.Controls
{
    public abstract class ArrowControl : ContentView
    {
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(ArrowControl), null);

        readonly int _step;

        protected ArrowControl(int step)
        {
            _step = step;
            var image = new Image();
            image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));
            Content = image;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => (Parent as CardsView)?.Move(_step);
            GestureRecognizers.Add(tap);
            AbsoluteLayout.SetLayoutFlags(this, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(step < 0 ? 0 : 1, .5, -1, -1));
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }
    }

    public class LeftArrowControl : ArrowControl
    {
        public LeftArrowControl() : base(-1)
        {
        }
    }

    public class RightArrowControl : ArrowControl
    {
        public RightArrowControl() : base(1)
        {
        }
    }
}
