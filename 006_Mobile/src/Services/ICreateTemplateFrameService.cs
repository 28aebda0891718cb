/*
 * Draws a stroked frame of a given colour and width around a canvas rectangle.
 */
using Bradetec.Libraries.TemplateRender;
using SkiaSharp;

namespace Mobile.Services
{
    public interface ICreateTemplateFrameService
    {
        void CreateFrame(TemplateObject templateObject, SKCanvas canvas, SKColor color, SKRect rect, float strokeWidth);
    }
}
