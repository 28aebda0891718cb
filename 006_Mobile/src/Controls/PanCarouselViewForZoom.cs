using Mobile.Containers;
using PanCardView;

namespace Mobile.Controls
{
    /// <summary>
    /// Carousel of zoomable photos: swiping is paused while a photo is zoomed (the photo's
    /// PinchAndPanContainer reports that) and resumes when another photo is shown.
    /// </summary>
    public class PanCarouselViewForZoom : CarouselView
    {
        public event PinchAndPanContainer.ChangeSwipingStateEvent ChangeSwipeState;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SelectedIndexProperty.PropertyName)
                ChangeSwipeState?.Invoke(true);
        }
    }
}
