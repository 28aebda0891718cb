/*
 * Base type for items placed on a Template: it holds a bounding rectangle in twips and converts it
 * to device pixels with per-axis scale factors taken from the DPI. It also keeps visibility and
 * placeholder flags used to skip objects, plus an optional pen and brush, and it marks its parent
 * template dirty on changes. Subclasses override DrawObject and OnBoundingRectChanged.
 * TemplatePaint wraps an SKPaint and converts to and from it implicitly.
 */
using Newtonsoft.Json;
using System;
using Newtonsoft.Json.Linq;
using System.Linq;
using Bradetec.Libraries.Common.Models.Extensions;

namespace Bradetec.Libraries.TemplateRender
{
    public class TemplateObject: IDisposable
    {
        private bool _disposed = false;

        public const float DEFAULT_DPI = 300;
        public const float TWIPS_PER_INCH = 1440;
        /// <summary>
        /// Scale starts at DEFAULT_DPI / TWIPS_PER_INCH, matching the initial DPI, until
        /// SetDeviceRes changes the scale.
        /// </summary>
        private float fScaleX = DEFAULT_DPI / TWIPS_PER_INCH;
        /// <summary>
        /// Pixels per twip. At 300 DPI this is 300 / 1440 ≈ 0.208, so a 1440 twip (one inch) span
        /// maps to 300 pixels.
        /// </summary>
        private float fScaleY = DEFAULT_DPI / TWIPS_PER_INCH;

        protected TemplatePaint _pen = null;
        protected TemplatePaint _brush = null;

        protected TemplateRect _rectBounding = new TemplateRect();
        protected Template _parent = null;

        public TemplateRect BoundingRect
        {
            get { return _rectBounding; }
            // Each assignment runs the virtual OnBoundingRectChanged, including the one in the
            // constructor. Derived field initializers have already run by then, so overrides can
            // use them.
            set
            {
                _rectBounding = value;
                OnBoundingRectChanged();
            }
        }

        public string Name { get; set; }
        public Guid Id { get; set; }
        public bool Placeholder { get; set; }
        public bool Screen { get; set; }
        public bool Print { get; set; }

        public float Rotation { get; set; }

        public TemplatePoint DPI { get; set; }

        public TemplatePaint Pen { 
            get
            {
                return _pen;
            }
            set
            {
                _pen = value;
            }
        }
        public TemplatePaint Brush { 
            get 
            { 
                return _brush; 
            } 
            set 
            {
                _brush = value;
            }
        }

        public int SchemeId { get; set; }
        
        public ulong Flags { get; set; }

        public ObjectType Type { get; set; }

        [JsonIgnore]
        public Template Parent { 
            get 
            { 
                return _parent; 
            } 
            set 
            { 
                _parent = value;
            } 
        }

        [JsonIgnore]
        public bool UserModified { get; set; }

        public TemplateObject()
        {
            BoundingRect = new TemplateRect();
            Name = String.Empty;
            Id = Guid.NewGuid();
            Placeholder = false;
            Screen = true;
            Print = true;
            Rotation = 0.0f;
            DPI = new TemplatePoint(DEFAULT_DPI, DEFAULT_DPI);
            Flags = 0;
            Type = ObjectType.TOT_RENDER_REGION;
            SchemeId = 0;
            UserModified = false;
        }

        ~TemplateObject()
        {
            Dispose(false);
        }

        /// <summary>
        /// The standard dispose pattern: the finalizer passes false, and managed paints are only
        /// released on an explicit Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                if (_pen != null)
                    _pen.Dispose();

                if (_brush != null)
                    _brush.Dispose();
            }

            _disposed = true;
        }

        public bool Is(ObjectName objectName)
        {
            return Is(objectName.ToString());
        }

        /// <summary>
        /// The comparison is case-insensitive. The enum overload compares the enum member's name.
        /// </summary>
        public bool Is(string objectName)
        {
            return Name.EqualsIgnoreCase(objectName);
        }
        
        /// <summary>
        /// Returns true when the object should be skipped. TOT_DONTCARE accepts any type, so only
        /// the placeholder filter applies.
        /// </summary>
        public bool Ignore(bool onlyPlaceholders, ObjectType objectType)
        {
            if (onlyPlaceholders && !Placeholder)
            {
                return true;
            }

            if (objectType != ObjectType.TOT_DONTCARE && !(Type == objectType))
            {
                return true;
            }

            return false;
        }

        public bool Contains(TemplatePoint pt)
        {
            return Contains(pt, false);
        }

        public bool Contains(TemplatePoint pt, bool onlyPlaceholders)
        {
            if (Ignore(onlyPlaceholders, ObjectType.TOT_DONTCARE))
                return false;

            // The point must be in device pixels, because the test uses the scaled rectangle.
            return GetPixelRect().Contains(pt);
        }
        public virtual void SetDeviceRes(float X, float Y)
        {
            SetDeviceRes(X, Y, false);
        }
        public virtual void SetDeviceRes(float X, float Y, bool forceOnSame)
        {
            // Calling with 300,300 on a new object changes nothing, because DPI and scale already match.
            // Pass forceOnSame to recompute the scale anyway.
            if ((DPI.X != X || DPI.Y != Y) || forceOnSame == true)
            {
                DPI = new TemplatePoint(X, Y);
                // Recomputes pixels per twip, so 600 DPI gives 600 / 1440 ≈ 0.417.
                fScaleX = DPI.X / TWIPS_PER_INCH;
                fScaleY = DPI.Y / TWIPS_PER_INCH;
                SetDirty();
            }
        }

        public void SetPen(TemplateColor color, float fPenWidth = 1.0f)
        {
            // Swaps in a new paint and marks the parent dirty. The brush setter below does the
            // same.
            _pen = new TemplatePaint
            {
                Style = TemplatePaintStyle.Stroke,
                Color = color,
                StrokeWidth = fPenWidth
            };
            SetDirty();
        }

        public void SetBrush(TemplateColor color)
        {
            _brush = new TemplatePaint()
            {
                Style = TemplatePaintStyle.Fill,
                Color = color
            };
            SetDirty();
        }

        public TemplateRect GetRect(RectType type)
        {
            switch(type)
            {
                case RectType.Bounding:
                    return BoundingRect;
                case RectType.Pixel:
                    return GetPixelRect();
            }

            // Any rectangle type not handled above yields an empty rectangle.
            return new TemplateRect();
        }
        
        public TemplateRect GetPixelRect()
        {
            TemplateRect rectPixel = BoundingRect;

            // Scales each edge from twips to pixels with the current per-axis factors.
            rectPixel.Left *= fScaleX;
            rectPixel.Right *= fScaleX;
            rectPixel.Top *= fScaleY;
            rectPixel.Bottom *= fScaleY;

            return rectPixel;
        }

        public bool IsScreenOnly()
        {
            return Screen == true && Print == false;
        }

        public bool IsPrintOnly()
        {
            return Screen == false && Print == true;
        }

        public void SetDirty()
        {
            SetDirty(true);
        }

        /// <summary>
        /// Without a parent there is nothing to mark.
        /// </summary>
        public void SetDirty(bool dirty)
        {
            if (Parent != null)
            {
                _parent.Dirty = dirty;
            }
        }
        protected virtual void OnBoundingRectChanged()
        {
            SetDirty();
        }

        public virtual bool DrawObject(ref SkiaSharp.SKCanvas canvas)
        {
            return true;
        }
    }

    /// <summary>
    /// Owns one SKPaint, created at construction and released only on an explicit Dispose.
    /// </summary>
    public class TemplatePaint : IDisposable
    {
        private bool _disposed = false;
        private SkiaSharp.SKPaint _paint;

        public TemplatePaint()
        {
            _paint = new SkiaSharp.SKPaint();
        }

        ~TemplatePaint()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                _paint.Dispose();
            }

            _disposed = true;
        }

        public TemplatePaintStyle Style
        {
            // Relies on TemplatePaintStyle having the same numeric values as SKPaintStyle.
            get { return (TemplatePaintStyle)_paint.Style; }
            set { _paint.Style = (SkiaSharp.SKPaintStyle)value; }
        }

        public TemplateColor Color
        {
            get { return _paint.Color; }
            set { _paint.Color = value; }
        }

        public float StrokeWidth
        {
            get { return _paint.StrokeWidth; }
            set { _paint.StrokeWidth = value; }
        }
        
        public static implicit operator SkiaSharp.SKPaint(TemplatePaint paint)
        {
            // Each conversion builds a new SKPaint from style, color and stroke width. The caller
            // owns it and must dispose it.
            return new SkiaSharp.SKPaint { Style = (SkiaSharp.SKPaintStyle)paint.Style, Color = paint.Color, StrokeWidth = paint.StrokeWidth };
        }

        public static implicit operator TemplatePaint(SkiaSharp.SKPaint paint)
        {
            // Copies only style, color and stroke width into a new TemplatePaint.
            return new TemplatePaint { Style = (TemplatePaintStyle)paint.Style, Color = paint.Color, StrokeWidth = paint.StrokeWidth };
        }
    }
}
