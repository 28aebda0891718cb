using SkiaSharp.Views.Forms;

namespace Mobile.Behaviors
{
    /// <summary>
    /// Turns on the canvas's touch events and runs Command with each SKTouchEventArgs.
    /// </summary>
    public class TouchSurfaceCommandBehavior : CommandBehaviorBase<SKCanvasView>
    {
        protected override void OnAttachedTo(SKCanvasView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.EnableTouchEvents = true;
            bindable.Touch += OnTouch;
        }

        protected override void OnDetachingFrom(SKCanvasView bindable)
        {
            bindable.Touch -= OnTouch;
            base.OnDetachingFrom(bindable);
        }

        void OnTouch(object sender, SKTouchEventArgs e)
        {
            Execute(e);
        }
    }
}
