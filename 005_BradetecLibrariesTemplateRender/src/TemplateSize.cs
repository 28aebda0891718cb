/*
 * Wraps a SkiaSharp size as a value type for template layout, with width and height kept in one
 * SKSize that equality, hashing, text and arithmetic pass through. Implicit conversions both ways
 * let it stand in for an SKSize.
 */
using Bradetec.Libraries.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using System;

namespace Bradetec.Libraries.TemplateRender
{
    public struct  TemplateSize
    {
        SKSize _size;

        /// <summary>
        /// Takes X as width and Y as height, so point (3,4) gives a 3 by 4 size.
        /// </summary>
        public TemplateSize(TemplatePoint pt) => _size = new SKSize(pt);

        public TemplateSize(float width, float height) => _size = new SKSize(width, height);

        public bool IsEmpty => _size.IsEmpty;

        public float Width { get => _size.Width; set => _size.Width = value; }
        public float Height { get => _size.Height; set => _size.Height = value; }
        public override bool Equals(object obj) => obj is TemplateSize ? _size.Equals(((TemplateSize)obj)._size) : false;
        public override int GetHashCode() => _size.GetHashCode();
        public override string ToString() => _size.ToString();

        public static TemplateSize operator + (TemplateSize sz1, TemplateSize sz2) => (TemplateSize)(sz1._size + sz2._size);
        /// <summary>
        /// Subtracts each side on its own: 5 by 2 minus 1 by 1 gives 4 by 1.
        /// </summary>
        public static TemplateSize operator - (TemplateSize sz1, TemplateSize sz2) => (TemplateSize)(sz1._size - sz2._size);

        public static bool operator == (TemplateSize sz1, TemplateSize sz2) => sz1._size == sz2._size;
        public static bool operator != (TemplateSize sz1, TemplateSize sz2) => sz1._size != sz2._size;

        public static implicit operator SKSize(TemplateSize size) => new SKSize(size.Width, size.Height);
        public static implicit operator TemplateSize(SKSize size) => new TemplateSize(size.Width, size.Height);
    }
}
