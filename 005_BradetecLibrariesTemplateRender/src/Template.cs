/*
 * Holds an ordered list of drawable objects and renders them onto one cached SKBitmap, which
 * Encode then turns into a stream. Changes to the scheme, corner type, DPI or layout mark objects
 * dirty, and Render redraws only while Dirty is set or the bitmap is missing. Lookups, hit tests
 * and selection all walk Objects in list order, so the earlier object wins when several qualify.
 * SelectedObject is set by the hit-test methods and read by RotateSelectedImage. Encode returns
 * Stream.Null until Render has produced Image. Dispose releases the background paint, every bitmap
 * and every child object.
 */
using System;
using Newtonsoft.Json;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using SkiaSharp;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Enumerations;

namespace Bradetec.Libraries.TemplateRender
{
    public class Template : TemplateObject
    {
        #region local members
        // private holder
        private TemplateColor _clrBackground = SKColors.White;
        /// <summary>
        /// The paint used to fill the whole bitmap before any object is drawn. The BackgroundColor
        /// setter and Render both copy _clrBackground into it.
        /// </summary>
        private TemplatePaint _bkfill = new TemplatePaint() { Style = TemplatePaintStyle.Fill };

        // Current rendered scheme
        private int _currentscheme = 0;

        // current corner type
        private CornerType _currentCornerType;

        // True after destroy has been called
        private bool _disposed = false;
        /// <summary>
        /// These hold the flags from the last Render call so that ReRender, run from
        /// InvalidateTemplate and the swap methods, repeats the same screen or print pass. Before
        /// any Render call they mean a screen-only pass.
        /// </summary>
        private bool _lastrenderscreenflag = true;
        private bool _lastrenderprintflag = false;
        #endregion

        #region Public members
        /// <summary>
        /// Render redraws only while this is true, and it clears it after a full draw pass. It
        /// starts true so the first Render always draws.
        /// </summary>
        [JsonIgnore] public bool Dirty { get; set; } = true;

        public List<TemplateObject> Objects { get; set; }

        public WrapType CurrentWrap { get; set; } = WrapType.None;

        [JsonIgnore] public TemplateObject SelectedObject { get; private set; } = null;

        // Color of template overall bk
        public TemplateColor BackgroundColor
        {
            get { return _clrBackground; }

            set
            {
                _clrBackground = value;
                _bkfill.Color = _clrBackground;
            }
        }
        public DateTime DueDate { get; set; }

        public FulfillmentType FulfillmentType { get; set; }

        [JsonIgnore] public SKBitmap Image { get; set; } = null;

        public int NumberOfSchemes { get; set; } = 0;

        public int CurrentScheme
        {
            get { return _currentscheme; }

            set
            {
                // The template is invalidated only when the scheme actually changes. Setting the
                // same value again does not re-render.
                if (!(value == _currentscheme))
                {
                    _currentscheme = value;
                    InvalidateTemplate();
                }
            }
        }

        public CornerType CurrentCornerType
        {
            get { return _currentCornerType; }
            set
            {
                _currentCornerType = value;
                // Unlike CurrentScheme, this always invalidates and re-renders, even when the
                // value is the same.
                InvalidateTemplate();
            }
        }

        /// <summary>
        /// Marks every child object and the template dirty, then renders at once with the last used
        /// flags. Changing the scheme or corner type therefore costs a full redraw.
        /// </summary>
        public void InvalidateTemplate()
        {
            foreach (var obj in this.Objects)
            {
                obj.SetDirty();
            }

            SetDirty();
            ReRender();
        }

        private void ReRender()
        {
            Render(_lastrenderscreenflag, _lastrenderprintflag);
        }

        #region Density members
        public List<TemplateScheme> SchemeDetails { get; set; }

        // Table of requestedfontnames from the template xml to the full path in the local file system.
        public Dictionary<string, string> FontFilePathMap { get; set; }

        [JsonIgnore] public IDictionary<string, SKTypeface> FontFileSKTypefaceMap { get; protected set; }

        [JsonIgnore] public long FileSize { get; set; } = 0;

        #endregion
        #endregion

        #region Readonly
        /// <summary>
        /// Always null. It is the "not found" result of the lookup and hit-test methods, so callers
        /// must check for null.
        /// </summary>
        private readonly TemplateObject EmptyObject = null;
        #endregion

        #region ctor
        public Template() : base()
        {
            Type = ObjectType.TOT_TEMPLATE;
            Objects = new List<TemplateObject>();
            NumberOfSchemes = 0;
            CurrentScheme = 0;
            // Objects must already be assigned here, because this setter calls InvalidateTemplate,
            // which walks Objects and then renders.
            CurrentCornerType = CornerType.Square;
        }
        #endregion

        #region dtor
        ~Template()
        {
            Dispose(false);
        }
        #endregion

        #region overrides
        protected override void Dispose(bool disposing)
        {

            if (_disposed) { return; }
            if (disposing)
            {
                // Child objects are disposed with the template, so a template owns every object
                // passed to AddObject.
                if (_bkfill != null)
                {
                    _bkfill.Dispose();
                }

                DisposeImage();

                foreach (var obj in Objects)
                {
                    obj.Dispose();
                }
            }
            _disposed = true;
            base.Dispose(disposing);
        }
        #endregion

        #region Template methods
        public TemplateRect GetShowRect()
        {
            return (GetShowRect(RectType.Pixel));
        }

        public TemplateRect GetPrintRect()
        {
            return (GetPrintRect(RectType.Pixel));
        }

        public TemplateRect GetShowRect(RectType type)
        {
            // Looks for the Default render region that is shown on screen but not printed. If
            // there is none, the template's own rectangle is used.
            var rect = GetObjectByName(ObjectName.Default, ObjectType.TOT_RENDER_REGION, false, true, false);
            return rect == null ? GetRect(type) : rect.GetRect(type);
        }

        public TemplateRect GetPrintRect(RectType type)
        {
            // The print-only Default render region, with screen false and print true, is used when
            // it exists. Otherwise the template's own rectangle is used.
            var rect = GetObjectByName(ObjectName.Default, ObjectType.TOT_RENDER_REGION, false, false, true);
            return rect == null ? GetRect(type) : rect.GetRect(type);
        }

        public void AddObject(TemplateObject o)
        {
            // Setting Parent before adding links the object back to this template.
            o.Parent = this;
            Objects.Add(o);
        }

        // first place holder 
        public TemplateText GetFirstTextPlaceholder()
        {
            foreach (var obj in Objects)
            {
                // Ignore(true, TOT_TEXT) is taken to pass only text placeholders. The cast assumes
                // that, and null comes back when nothing passes.
                if (!obj.Ignore(true, ObjectType.TOT_TEXT))
                {
                    return (TemplateText)obj;
                }
            }

            return (TemplateText)EmptyObject;
        }

        // first image placeholder.
        public TemplateImage GetFirstImagePlaceholder()
        {
            foreach (var obj in Objects)
            {
                if (!obj.Ignore(true, ObjectType.TOT_IMAGE))
                {
                    return (TemplateImage)obj;
                }
            }

            return (TemplateImage)EmptyObject;
        }

        /// <summary>
        /// Retrieve a specific font by name.
        /// </summary>
        /// <param name="requestedFont">Font name as stored in the template.</param>
        /// <returns>Returns a SKTypeface object for the font or null if it does not exist.</returns>
        public SKTypeface GetLoadedFont(string requestedFont)
        {
            if (FontFileSKTypefaceMap != null && FontFileSKTypefaceMap.ContainsKey(requestedFont))
                return FontFileSKTypefaceMap[requestedFont];
            else
                return null;
        }

        /// <summary>
        /// Setup font Dictionary. Key is font name (from template) value is path to the font file
        /// on the local machine
        /// </summary>
        /// <param name="fontFilePathMap">Dictionary of font-name-to-file-path mappings</param>
        public void SetupFontFilePathMap(Dictionary<string, string> fontFilePathMap)
        {
            // Builds a fresh dictionary and copies each entry into it. Any earlier map is
            // replaced, and later changes to the caller's dictionary do not reach this one.
            this.FontFilePathMap = new Dictionary<string, string>();
            foreach (var key in fontFilePathMap.Keys)
            {
                this.FontFilePathMap[key] = fontFilePathMap[key];
            }
        }

        public void SetupThemeFontsInMemory(Dictionary<string, string> fontFilePathMap)
        {
            this.FontFileSKTypefaceMap = new Dictionary<string, SKTypeface>();
            foreach (var key in fontFilePathMap.Keys)
            {
                // Loads one typeface per entry from the given file path. GetLoadedFont then serves
                // them by the same key.
                this.FontFileSKTypefaceMap[key] = SKTypeface.FromFile(fontFilePathMap[key]);
            }
        }

        // return all images in template.
        public List<TemplateImage> GetImages()
        {
            List<TemplateImage> list = new List<TemplateImage>();
            foreach (var obj in Objects)
            {
                // Passing false for onlyPlaceholders lets fixed, non-placeholder images be
                // included along with placeholders.
                if (!obj.Ignore(false, ObjectType.TOT_IMAGE))
                {
                    list.Add((TemplateImage)obj);
                }
            }

            return list;
        }

        public TemplateObject GetObjectByName(ObjectName name, ObjectType type = ObjectType.TOT_DONTCARE, bool onlyPlaceholders = false, bool screen = true, bool print = true)
        {
            return (GetObjectByName(name.ToString(), type, onlyPlaceholders, screen, print));
        }

        /// <summary>
        /// Returns the first object, in list order, that passes Ignore, matches both Screen and
        /// Print exactly, and answers to the name. It returns null if none does.
        /// </summary>
        public TemplateObject GetObjectByName(string name, ObjectType type = ObjectType.TOT_DONTCARE, bool onlyPlaceholders = false, bool screen = true, bool print = true)
        {
            foreach (var obj in this.Objects)
            {
                if (obj.Ignore(onlyPlaceholders, type))
                {
                    continue;
                }

                // The flags must match exactly rather than just include. For example, asking with
                // screen true and print true skips an object that is screen-only.
                if((obj.Screen != screen) || (obj.Print != print))
                {
                    continue;
                }

                if (obj.Is(name))
                {
                    return obj;
                }
            }

            return EmptyObject;
        }


        /// <summary>
        /// Unlike GetObjectByName, this compares Type directly and skips Ignore. It always returns
        /// a new list, which may be empty.
        /// </summary>
        public List<TemplateObject> GetObjectByType(ObjectType type, bool onlyPlaceHolders = false)
        {
            if (onlyPlaceHolders)
            {
                return (this.Objects.Where(x => x.Type == type && x.Placeholder)).ToList();
            }
            else
            {
                return (this.Objects.Where(x => x.Type == type)).ToList();
            }
        }

        // function to select the place holder based on a point.
        public TemplateObject HitTest(TemplatePoint pt, bool onlyPlaceholders = false)
        {
            // The first object in list order that contains the point wins. SelectedObject is left
            // unchanged.
            foreach (var obj in Objects)
            {
                if (obj.Contains(pt, onlyPlaceholders))
                {
                    return obj;
                }
            }

            return EmptyObject;
        }

        /// <summary>
        /// Repeated clicks on the same spot cycle through every object under it. For example, with
        /// A, B and C under the point and B selected, B's index 1 becomes 2, so C is chosen. From C
        /// the index 3 wraps to 0, giving A. A selection not under the point gives index -1, which
        /// becomes 0, giving A. An empty hit clears the selection to null.
        /// </summary>
        public TemplateObject SelectObject(TemplatePoint pt, bool onlyPlaceholders = true)
        {
            List<TemplateObject> objectList = new List<TemplateObject>();

            foreach (var obj in Objects)
            {
                if (obj.Contains(pt, onlyPlaceholders))
                {
                    objectList.Add(obj);
                }
            }

            if (objectList.Count() < 1)
            {
                SelectedObject = EmptyObject;
            }
            else if (objectList.Count() == 1 || SelectedObject == null)
            {
                SelectedObject = objectList[0];
            }
            else
            {
                // cycle through list.
                int objIndex = -1;

                for (int i = 0; i < objectList.Count(); i++)
                {
                    if (objectList[i] == SelectedObject) objIndex = i;
                }

                objIndex++;

                if (objIndex >= objectList.Count()) objIndex = 0;

                SelectedObject = objectList[objIndex];
            }

            return SelectedObject;

        }

        public TemplateObject GetObjectIfPlaceHolder(TemplatePoint pt, bool onlyPlaceholders = true)
        {
            List<TemplateObject> objectList = new List<TemplateObject>();

            foreach (var obj in Objects)
            {
                if (obj.Contains(pt, onlyPlaceholders))
                {
                    objectList.Add(obj);
                }
            }

            // A single hit is taken as is. Among several hits the first text object is preferred,
            // then the first image. If neither is present, including when nothing is hit, the
            // previous selection is kept and returned.
            if (objectList.Count() == 1)
            {
                SelectedObject = objectList[0];
            }
            else if (objectList.Any(o => o.Type == ObjectType.TOT_TEXT))
            {
                SelectedObject = objectList.First(o => o.Type == ObjectType.TOT_TEXT);
            }
            else if (objectList.Any(o => o.Type == ObjectType.TOT_IMAGE))
            {
                SelectedObject = objectList.First(o => o.Type == ObjectType.TOT_IMAGE);
            }

            return SelectedObject;
        }

        public void SetDeviceRes(TemplateRect desiredOutputSize, bool forceOnSame = false)
        {
            TemplateRect showRect = GetShowRect(RectType.Bounding);

            // The show rectangle is measured in twips, so dividing by TWIPS_PER_INCH gives inches,
            // and DPI is pixels per inch. For example, a show rectangle 4 inches wide with a
            // desired width of 1200 gives 300 DPI.
            float x = desiredOutputSize.Width / (showRect.Width / TWIPS_PER_INCH);
            float y = desiredOutputSize.Height / (showRect.Height / TWIPS_PER_INCH);

            SetDeviceRes(x, y, forceOnSame);
        }

        // set device resolution, 
        public override void SetDeviceRes(float X, float Y)
        {
            this.SetDeviceRes(X, Y, false);
        }

        public override void SetDeviceRes(float X, float Y, bool forceOnSame)
        {
            // Same resolution is skipped unless forced. The forced call in Render relies on this
            // to push the current DPI down to every object again.
            if (X == DPI.X && Y == DPI.Y && !forceOnSame) return;

            //set template level variables.
            base.SetDeviceRes(X, Y, forceOnSame);

            // The template's own resolution is set before the children are updated, so each object
            // gets the same X and Y.
            foreach (var o in Objects)
            {
                o.SetDeviceRes(X, Y, forceOnSame);
            }

            // if this method is called, it means something has changed. sot set dirty.
            Dirty = true;
        }

        public void SetTextColors(System.Drawing.Color[] allowedFontColors)
        {
            // Only the first allowed color is applied, to every text placeholder. A null or empty
            // array changes nothing. Only the objects are marked dirty here, not the template.
            if(allowedFontColors!=null && allowedFontColors.Count()>0)
            {
                foreach(var o in this.Objects)
                {
                    if(o.Placeholder && o.Type == ObjectType .TOT_TEXT)
                    {
                        ((TemplateText)o).FontColor = new TemplateColor((uint)allowedFontColors[0].ToArgb());
                        o.SetDirty();
                    }
                }
            }
        }

        public void PrepareDemo(MediaSize mediaSize)
        {
            foreach (var o in this.Objects)
            {
                if (o.Placeholder && o.Type == ObjectType.TOT_TEXT)
                {
                    ((TemplateText)o).UserText = ((TemplateText)o).SampleText;
                }
                else if (o.Type == ObjectType.TOT_IMAGE)
                {
                    // A fixed image has its existing Photo pointed at the sample file. A
                    // placeholder gets a fresh Photo object instead. Both then read from the
                    // device.
                    if (!o.Placeholder)
                    {
                        ((TemplateImage)o).Photo.MediaSource = MediaSource.Device;
                        ((TemplateImage)o).Photo.RepositorySource = RepositorySource.Device;
                        ((TemplateImage)o).Photo.Path = ((TemplateImage)o).SampleImagePath;
                    }
                    else
                    {
                        var p = new Photo();
                        p.MediaSource = MediaSource.Device;
                        p.RepositorySource = RepositorySource.Device;
                        p.Path = ((TemplateImage)o).SampleImagePath;
                        ((TemplateImage)o).Photo = p;
                    }

                    ((TemplateImage)o).LoadPhoto(mediaSize).Wait();
                    ((TemplateImage)o).CenterCrop();
                }
            }
        }

        /// <summary>
        /// Bitmap image is drawn by the drawing code. When calling for print, showscreen and showprint are both true
        /// </summary>
        /// <param name="showScreen"></param>
        /// <param name="showPrinter"></param>
        /// <returns></returns>
        public bool Render(bool showScreen, bool showPrinter)
        {
            // These flags are stored before any early return so that ReRender repeats this pass.
            _lastrenderscreenflag = showScreen;
            _lastrenderprintflag = showPrinter;

            // A print pass forces the current DPI through every object. The forced SetDeviceRes
            // also sets Dirty, so a print pass always redraws.
            if (showPrinter) SetDeviceRes(DPI.X, DPI.Y, true);

            // this block of code will ensure that an out of memory condition will cause reangen
            // and hence reallocation of the bitmap.
            if (Image == null) Dirty = true;

            if (Dirty)
            {
                SKImageInfo oldInfo = new SKImageInfo();

                if (Image != null) oldInfo = Image.Info;

                TemplateRect r = GetPixelRect();

                // The bitmap is reallocated only when the rounded pixel size differs from the
                // current one. For example, a width of 600.5 rounds away from zero to 601, so a
                // 600-wide bitmap is replaced, while a width of 600.4 keeps it.
                if (oldInfo.Width != (int)Math.Round(r.Width, MidpointRounding.AwayFromZero) ||
                    oldInfo.Height != (int)Math.Round(r.Height, MidpointRounding.AwayFromZero))
                {
                    if (Image != null)
                    {
                        Image.Dispose();
                    }
                    Image = new SKBitmap((int)Math.Round(r.Width, MidpointRounding.AwayFromZero),
                      (int)Math.Round(r.Height, MidpointRounding.AwayFromZero), true);
                }

                if (Image == null) return false;
                
                SKCanvas canvas = new SKCanvas(Image);

                _bkfill.Color = _clrBackground;

                // The paint made from _bkfill is disposed after the draw; until then it is held,
                // so the finalizer cannot free it while the native draw still uses it.
                using (SKPaint background = _bkfill)
                {
                    canvas.DrawRect(GetPixelRect(), background);
                }

                bool bStatus = true;

                foreach (var obj in Objects)
                {
                    // Scheme 0 on the template shows every scheme, and SchemeId 0 on an object
                    // means it belongs to all schemes. Otherwise only objects of the current
                    // scheme are drawn.
                    if ((CurrentScheme != 0) && (obj.SchemeId != 0) && (CurrentScheme != obj.SchemeId))
                    {
                        continue;
                    }

                    if (showScreen && !obj.Screen)
                    {
                        continue;
                    }

                    if (showPrinter && !obj.Print)
                    {
                        continue;
                    }

                    // Render regions only define show, print and wrap rectangles. They are never
                    // drawn.
                    if (obj.Type == ObjectType.TOT_RENDER_REGION)
                    {
                        continue;
                    }

                    // The image wrap overlay is drawn only when the wrap is Image or None. The
                    // color wrap overlay is hidden only when the wrap is Image.
                    if (CurrentWrap != WrapType.Image && CurrentWrap != WrapType.None && obj.Is(ObjectName.ImageWrapOverlay))
                    {
                        continue;
                    }

                    if (CurrentWrap == WrapType.Image && obj.Is(ObjectName.ColorWrapOverlay))
                    {
                        continue;
                    }

                    // A failed object does not stop the pass: the remaining objects are still
                    // drawn, Dirty is still cleared, and false is returned.
                    if (!obj.DrawObject(ref canvas)) bStatus = false;
                }

                Dirty = false;
                return bStatus;
            }

            return true;
        }

        /// <summary>
        /// After this the next Render sees Image as null and allocates a new bitmap. Each image
        /// object's own bitmap is released as well.
        /// </summary>
        public void DisposeImage()
        {
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }

            // call dispose on all image objects.
            List<TemplateImage> images = GetImages();
            foreach (var image in images)
            {
                image.DisposeImage();
            }
        }

        public bool ChangeWrap(WrapType wrapType)
        {
            // The single-argument overload passes SKColors.Empty as the color, which is used only
            // when the wrap type is neither Image, White nor Black.
            return ChangeWrap(wrapType, SKColors.Empty);
        }

        public bool ChangeWrap(WrapType wrapType, TemplateColor wrapColor)
        {
            // The WrapColor render region must be both a screen and a print object. If it or the
            // first image placeholder is missing, nothing changes and false is returned.
            TemplateObject wrapRegion = GetObjectByName(ObjectName.WrapColor, ObjectType.TOT_RENDER_REGION, false, true, true);
            if (wrapRegion == null) return false;

            TemplateImage i = GetFirstImagePlaceholder();
            if (i == null) return false;

            if (wrapType == WrapType.Image)
            {
                // An Image wrap stretches the photo over the whole template. Other wraps fit the
                // photo into the wrap region and fill the rest with the background color.
                i.BoundingRect = this.BoundingRect;
            }
            else
            {
                i.BoundingRect = wrapRegion.BoundingRect;

                if (wrapType == WrapType.White)
                    BackgroundColor = SKColors.White;
                else if (wrapType == WrapType.Black)
                    BackgroundColor = SKColors.Black;
                else
                    BackgroundColor = wrapColor;
            }

            // Nothing is re-rendered here. The new wrap takes effect on the next Render that finds
            // the template dirty.
            CurrentWrap = wrapType;
            return true;
        }

        public bool SwapDimensions()
        {
            // The template rectangle is rebuilt at the origin with its height and width passed in
            // each other's positions.
            TemplateRect r = this.BoundingRect;
            TemplateRect swappedRect = new TemplateRect(0, 0, r.Height, r.Width);
            this.BoundingRect = swappedRect;

            foreach (var obj in this.Objects)
            {
                TemplateRect objectRect = obj.BoundingRect;

                float top = objectRect.Top;
                float left = objectRect.Left;
                float bottom = objectRect.Bottom;
                float right = objectRect.Right;

                // Image and non-image objects are handled identically. Each rectangle is rebuilt
                // from its Top, Left, Bottom and Right values in that argument order.
                if (obj.Type == ObjectType.TOT_IMAGE)
                {
                    obj.BoundingRect = new TemplateRect(top, left, bottom, right);
                }
                else
                {
                    obj.BoundingRect = new TemplateRect(top, left, bottom, right);
                }
            }

            ReRender();
            return true;
        }

        /// <summary>
        /// Changes the template rectangle and one object, then re-renders with the last flags, so
        /// every call costs a redraw.
        /// </summary>
        public bool SwapTemplateObjectDimensions(TemplateObject obj)
        {

            TemplateRect r = this.BoundingRect;
            TemplateRect swappedRect = new TemplateRect(0, 0, r.Height, r.Width);
            this.BoundingRect = swappedRect;

            TemplateRect objectRect = obj.BoundingRect;
            float top = objectRect.Top;
            float left = objectRect.Left;
            float bottom = objectRect.Bottom;
            float right = objectRect.Right;
            obj.BoundingRect = new TemplateRect(top, left, bottom, right);
            ReRender();
            return true;
        }

        public bool RotateImage(bool bSwapDimensions = true)
        {
            TemplateImage image = GetFirstImagePlaceholder();

            // Having no image placeholder still counts as success.
            if (image == null) return true;

            image.RotateCrop(90);

            if (bSwapDimensions)
            {
                SwapTemplateObjectDimensions(image);
                SwapTemplateObjectDimensions(image);
            }
            return true;
        }
        public bool RotateSelectedImage(bool bSwapDimensions = true)
        {
            // False is returned only when nothing is selected. A selected object that is not an
            // image is left unchanged, and true is returned.
            if (SelectedObject == null)
            {
                return false;
            }

            TemplateImage image;

            switch (SelectedObject.Type)
            {
                case ObjectType.TOT_IMAGE:
                    image = (TemplateImage)SelectedObject;
                    if (image == null) return true;

                    image.RotateCrop(90);

                    if (bSwapDimensions)
                    {
                        SwapTemplateObjectDimensions(image);
                        SwapTemplateObjectDimensions(image);
                    }
                    break;

                default:
                    break;
            }

            return true;
        }

        public Stream Encode(SKEncodedImageFormat format, int quality, bool forPrint = true)
        {
            // Render must have run first. Without a bitmap, an empty stream is returned.
            if (Image == null) return Stream.Null;

            using (SKPixmap pixmap = new SKPixmap())
            {
                bool bExtracted = false;

                if (forPrint)
                {
                    TemplateRect extractRegion = this.GetPrintRect();
                    // For print, only the print region is encoded when it differs from the full
                    // pixel rectangle. Its float edges are truncated by the int casts, so a left
                    // edge of 10.7 becomes 10.
                    if(extractRegion != GetRect(RectType.Pixel))
                    {
                        SKBitmap subsetBitmap = new SKBitmap();
                        if (Image.ExtractSubset(subsetBitmap, new SKRectI((int)extractRegion.Left, (int)extractRegion.Top, (int)extractRegion.Right, (int)extractRegion.Bottom)))
                        {
                            if (!subsetBitmap.PeekPixels(pixmap)) return Stream.Null;
                            bExtracted = true;
                        }
                    }
                   
                }

                // If no subset was taken, or ExtractSubset failed, the whole bitmap is encoded.
                if (!bExtracted)
                {
                    if (!Image.PeekPixels(pixmap)) return Stream.Null;
                }
                return (pixmap.Encode(format, quality).AsStream());
            }
        }

        /// <summary>
        /// Sets the selection without a hit test. This changes where SelectObject's cycling
        /// continues and what RotateSelectedImage acts on.
        /// </summary>
        public void ChangeSelectedObject(TemplateObject newObject)
        {
            SelectedObject = newObject;
        }
        #endregion
    }
}
