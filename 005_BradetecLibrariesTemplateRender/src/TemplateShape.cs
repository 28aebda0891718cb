/*
 * Draws a template object as a rectangle or oval over its pixel rectangle. DrawObject turns each
 * pen and brush that is set into a paint and hands it to Draw, which picks the canvas call by
 * shape kind.
 */
using Bradetec.Libraries.Common;
using SkiaSharp;
using System;

namespace Bradetec.Libraries.TemplateRender
{
    //----------------------------------------------------------------------------
    // TemplateShape
    //----------------------------------------------------------------------------
    public class TemplateShape : TemplateObject
    {
        public enum eShapeType
        {
            eShapeRect,
            eShapeOval,
            eShapeCustom
        }

        eShapeType _shape = eShapeType.eShapeRect;

        public eShapeType Shape { get => _shape; set => _shape = value; }
        
        public TemplateShape()
        {
            Type = ObjectType.TOT_SHAPE;
        }

        public override bool DrawObject(ref SKCanvas canvas)
        {
            // Each paint made from _pen or _brush is held until its draw ends, then disposed.
            if(_pen != null)
                using (SKPaint pen = _pen) Draw(ref canvas, pen);
            // Runs after the pen, so the brush paint is drawn over whatever the pen drew.
            if(_brush != null)
            {
                using (SKPaint brush = _brush) Draw(ref canvas, brush);
            }
            return true;
        }

        bool Draw(ref SKCanvas canvas, SKPaint paint)
        {
            // Both shapes use the same rectangle from GetPixelRect, so an oval touches that
            // rectangle's edges at their midpoints.
            switch (_shape)
            {
                case eShapeType.eShapeRect:
                    canvas.DrawRect(GetPixelRect(), paint);
                    break;
                case eShapeType.eShapeOval:
                    canvas.DrawOval(GetPixelRect(), paint);
                    break;
                // Custom shapes draw nothing, yet Draw still reports true.
                case eShapeType.eShapeCustom:
                    break;
            }
            return true;
        }
    }
}
