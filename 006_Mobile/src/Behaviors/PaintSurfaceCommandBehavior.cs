/*
 * Forwards each paint pass of the canvas to the bound Command through CommandBehaviorBase.Execute.
 * Execute skips a null command or one whose CanExecute refuses the event arguments.
 */
using SkiaSharp.Views.Forms;

namespace Mobile.Behaviors
{
    /// <summary>
    /// Runs Command with the SKPaintSurfaceEventArgs each time the canvas paints.
    /// </summary>
    public class PaintSurfaceCommandBehavior : CommandBehaviorBase<SKCanvasView>
    {
        protected override void OnAttachedTo(SKCanvasView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.PaintSurface += OnPaintSurface;
        }

        protected override void OnDetachingFrom(SKCanvasView bindable)
        {
            bindable.PaintSurface -= OnPaintSurface;
            base.OnDetachingFrom(bindable);
        }

        void OnPaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            Execute(e);
        }
    }
}
