/*
 * Wraps a SkiaSharp point in a value type for template geometry, keeping X and Y in one SKPoint
 * field that every member reads or writes. Equality, hashing, text and arithmetic all pass to
 * SKPoint, and implicit conversions both ways let it go anywhere an SKPoint is taken.
 */
using Bradetec.Libraries.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using System;


namespace Bradetec.Libraries.TemplateRender
{
    public struct TemplatePoint
    {
        private SKPoint _pt;
        public TemplatePoint(float x, float y) => _pt = new SKPoint(x,y);
        /// <summary>
        /// True only at the origin, so a point set to (0,0) reads as empty.
        /// </summary>
        public bool IsEmpty => _pt.IsEmpty;

        public float X { get => _pt.X; set => _pt.X = value; }
        public float Y { get => _pt.Y; set => _pt.Y = value; }

        public override bool Equals(object obj) => obj is TemplatePoint ? _pt.Equals(((TemplatePoint)obj)._pt) : false;
        public override int GetHashCode() => _pt.GetHashCode();
        public override string ToString() => _pt.ToString();

        public static TemplatePoint operator + (TemplatePoint pt, TemplatePoint sz) => (TemplatePoint)(pt._pt + sz._pt);
        /// <summary>
        /// Offsets by a size through its SKSize conversion: (2,3) plus width 4, height 1 gives
        /// (6,4).
        /// </summary>
        public static TemplatePoint operator + (TemplatePoint pt, TemplateSize sz ) => (TemplatePoint)(pt._pt + (SKSize)sz);
        public static TemplatePoint operator - (TemplatePoint pt, TemplatePoint sz) => (TemplatePoint)(pt._pt - sz._pt);
        public static TemplatePoint operator - (TemplatePoint pt, TemplateSize sz ) => (TemplatePoint)(pt._pt - (SKSize)sz);

        public static bool operator == (TemplatePoint left, TemplatePoint right) => left._pt == right._pt;
        public static bool operator !=(TemplatePoint left, TemplatePoint right) => left._pt != right._pt;


        public static implicit operator SKPoint(TemplatePoint pt) => new SKPoint(pt.X, pt.Y);
        public static implicit operator TemplatePoint(SKPoint pt) => new TemplatePoint(pt.X, pt.Y);
    }
}
