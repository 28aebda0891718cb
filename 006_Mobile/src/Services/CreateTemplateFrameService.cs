using Bradetec.Libraries.TemplateRender;
using SkiaSharp;

namespace Mobile.Services
{
    /// <summary>
    /// Draws the outline that marks the selected placeholder of a template on the builder's
    /// canvas.
    /// </summary>
    public class CreateTemplateFrameService : ICreateTemplateFrameService
    {
        public void CreateFrame(TemplateObject templateObject, SKCanvas canvas, SKColor color, SKRect rect, float strokeWidth)
        {
            using (var paint = new SKPaint { Style = SKPaintStyle.Stroke, Color = color, StrokeWidth = strokeWidth, IsAntialias = true })
            {
                canvas.DrawRect(rect, paint);
            }
        }
    }
}
