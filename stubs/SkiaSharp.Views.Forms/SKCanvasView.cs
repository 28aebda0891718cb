// Stand-in for SkiaSharp.Views.Forms.SKCanvasView and ISKCanvasViewController: a view that paints
// through PaintSurface into a raster SKSurface of its own size (one pixel per layout unit), on
// InvalidateSurface and when its size changes; touches handed to the controller reach Touch while
// EnableTouchEvents is set.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public interface ISKCanvasViewController : IViewController
    {
        void OnTouch(SKTouchEventArgs e);
    }

    public class SKCanvasView : View, ISKCanvasViewController
    {
        public static readonly BindableProperty EnableTouchEventsProperty =
            BindableProperty.Create(nameof(EnableTouchEvents), typeof(bool), typeof(SKCanvasView), false);

        SKSurface _surface;
        SKImageInfo _info;

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public event EventHandler<SKTouchEventArgs> Touch;

        public bool EnableTouchEvents
        {
            get => (bool)GetValue(EnableTouchEventsProperty);
            set => SetValue(EnableTouchEventsProperty, value);
        }

        public SKSize CanvasSize => new SKSize((float)Math.Max(0, Width), (float)Math.Max(0, Height));

        public void InvalidateSurface()
        {
            var size = CanvasSize;
            var info = new SKImageInfo((int)size.Width, (int)size.Height);
            if (info.Width <= 0 || info.Height <= 0)
                return;
            // The surface is kept while the size stays, as the platform keeps its bitmap, so a
            // handler that paints after an await still paints into a live surface.
            if (_surface == null || info.Width != _info.Width || info.Height != _info.Height)
            {
                _surface = SKSurface.Create(info);
                _info = info;
            }
            OnPaintSurface(new SKPaintSurfaceEventArgs(_surface, _info));
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e) => PaintSurface?.Invoke(this, e);

        protected virtual void OnTouch(SKTouchEventArgs e) => Touch?.Invoke(this, e);

        void ISKCanvasViewController.OnTouch(SKTouchEventArgs e)
        {
            if (EnableTouchEvents)
                OnTouch(e);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }
}
