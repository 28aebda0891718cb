using System.Collections.Generic;
using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// Slider over a set of values (ItemSource) that the owning view marks with ticks. The seek bar
    /// is inset by ThumbOffSet on each side, so SeekBarWidth is the width the ticks spread over.
    /// </summary>
    public class TickSlider : Slider
    {
        public static readonly BindableProperty SeekBarColorProperty =
            BindableProperty.Create(nameof(SeekBarColor), typeof(Color), typeof(TickSlider), Color.Default,
                propertyChanged: (b, o, n) => ((TickSlider)b).MinimumTrackColor = (Color)n);

        public int ItemSourceCount { get; set; }

        public IEnumerable<int> ItemSource { get; set; }

        public double ThumbOffSet { get; set; } = 16;

        public Color SeekBarColor
        {
            get { return (Color)GetValue(SeekBarColorProperty); }
            set { SetValue(SeekBarColorProperty, value); }
        }

        public double SeekBarWidth => Width > 2 * ThumbOffSet ? Width - 2 * ThumbOffSet : 0;
    }
}
