/*
 * Wraps a SkiaSharp rectangle as a value type for template layout, storing its four edges in one
 * SKRect that the properties read and set. Hit tests, inflation and equality pass to SKRect, and
 * implicit conversions both ways let each side be used in place of the other.
 */
using Bradetec.Libraries.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using System;

namespace Bradetec.Libraries.TemplateRender
{
    public struct  TemplateRect
    {
        SKRect _rect;
        public TemplateRect(float left, float top, float right, float bottom) => _rect = new SKRect(left, top, right, bottom);

        public bool IsEmpty => _rect.IsEmpty;
        /// <summary>
        /// Derived from the edges, so setting Top or Bottom changes it: top 10 and bottom 30 give
        /// 20.
        /// </summary>
        public float Height => _rect.Height;
        public float Width => _rect.Width;
        public float MidY => _rect.MidY;
        public float MidX => _rect.MidX;
        public float Bottom { get => _rect.Bottom; set => _rect.Bottom = value; }
        public float Right { get => _rect.Right; set => _rect.Right = value; }
        public float Top { get => _rect.Top; set => _rect.Top = value; }
        public float Left { get => _rect.Left; set => _rect.Left = value; }

        public override bool Equals(object obj) => obj is TemplateRect ? _rect.Equals(((TemplateRect)obj)._rect) : false;
        public override int GetHashCode() => _rect.GetHashCode();
        public override string ToString() => _rect.ToString();

        public bool Contains(float x, float y) => _rect.Contains(x, y);
        public bool Contains(TemplateRect rect) => _rect.Contains(rect);
        public bool Contains(TemplatePoint pt) =>  _rect.Contains(pt);

        /// <summary>
        /// Returns a new rectangle and leaves the argument unchanged; x pushes left and right
        /// outward, y pushes top and bottom: (0,0,10,10) by 2,3 gives (-2,-3,12,13).
        /// </summary>
        public static TemplateRect Inflate(TemplateRect rect, float x, float y) => (TemplateRect)SKRect.Inflate(rect, x, y);

        public static bool operator == (TemplateRect left, TemplateRect right) => left._rect  == right._rect;
        public static bool operator != (TemplateRect left, TemplateRect right) => left._rect != right._rect;

        public static implicit operator SKRect(TemplateRect rect) => new SKRect(rect.Left, rect.Top, rect.Right, rect.Bottom);
        public static implicit operator TemplateRect(SKRect rect) => new TemplateRect(rect.Left, rect.Top, rect.Right, rect.Bottom);
    }
}
