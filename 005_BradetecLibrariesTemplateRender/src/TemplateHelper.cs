/*
 * Serializes Template objects to and from JSON through SerializationHelper, and builds print and
 * wrap templates whose geometry is in twips. Every Template load path goes through
 * SetObjectsParent, so each loaded object points back at its template. Construction starts from a
 * base template holding one full-size image placeholder, then adds either bleed objects or wrap
 * overlay objects. Other helpers handle geometry (pixel-to-twip conversion, centred aspect crops,
 * quarter-turn rectangle rotation) and photo bitmaps through SkiaSharp: decode, rotate by the
 * photo's orientation, shrink to maxThumbSize. The rest collects distinct photos across templates
 * by Guid and wraps raw deflate compression.
 */
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Bradetec.Libraries.Common;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Helpers;
using System.IO.Compression;
using Bradetec.Libraries.Common.Enumerations;

namespace Bradetec.Libraries.TemplateRender
{
    public static class TemplateHelper
    {
        /// <summary>
        /// One static client is reused by every LoadJsonFromURL call.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        /// <summary>
        /// Longest side in pixels allowed for non-Full bitmaps; GetScreenSizeBitmap and
        /// ShouldResizeBitmap both compare against it.
        /// </summary>
        public const int maxThumbSize = 1280;
        /// <summary>
        /// Used by GetFileName to build names and by IsJsonTemplate to recognise them, compared
        /// without regard to case.
        /// </summary>
        public const string FileExtension = ".btj";

        #region Saving / Loading

        public static Task<string> SaveJson(Template t)
        {
            return SerializationHelper.SaveJson(t);
        }

        public static Task<string> SaveJson(IList<Template> templates)
        {
            return SerializationHelper.SaveJson(templates);
        }

        public static async Task SaveToFile(Template t, string path)
        {
            // Overwrites any existing file at path with the serialized JSON.
            File.WriteAllText(path, await SaveJson(t));
        }

        public static Task<Template> ReadFromFile(string path)
        {
            // Reads the whole file as text and goes through LoadJson, so parent links are set on
            // the result.
            return LoadJson(File.ReadAllText(path));
        }

        public static async Task<string> SaveObjectJson(object toSave)
        {
            return await SerializationHelper.SaveJson<object>(toSave);
        }

        /// <summary>
        /// Assigns t as Parent of every object in t.Objects and returns the same instance, so it
        /// can wrap a deserialize call; a null template passes through as null.
        /// </summary>
        public static Template SetObjectsParent(Template t)
        {
            if (t == null)
                return null;
            foreach (var x in t.Objects)
            {
                x.Parent = t;
            }
            return t;
        }

        public static async Task<Template> LoadJson(string json)
        {
            return SetObjectsParent(await SerializationHelper.LoadJson<Template>(json));
        }

        /// <summary>
        /// Unlike the Template overloads, this returns a plain object and sets no parent links.
        /// </summary>
        public static Task<Object> LoadObjectJson(string json)
        {
            return SerializationHelper.LoadJson<Object>(json);
        }

        public static async Task<Template> LoadJson(Stream stream)
        {
            return SetObjectsParent(await SerializationHelper.LoadJson<Template>(stream));
        }

        public static async Task<Template> LoadJsonFromURL(string path)
        {
            // The whole response body is read into a string before parsing; HTTP failures surface
            // as exceptions from GetStringAsync.
            return await LoadJson(await _httpClient.GetStringAsync(path));
        }

        public static void SetDefaultUserText(this TemplateText templateText, string defaultUserText)
        {
            templateText.DefaultPlaceHolderText = defaultUserText;
        }

        /// <summary>
        /// Deserializes a JSON array and copies each template into a new list after setting its
        /// parent links.
        /// </summary>
        public async static Task<IList<Template>> LoadTemplatesJson(Stream stream)
        {
            IList<Template> initializedTemplates = new List<Template>();
            IList<Template> templates = await SerializationHelper.LoadJson<IList<Template>>(stream);

            foreach (var template in templates)
            {
                initializedTemplates.Add(SetObjectsParent(template));
            }

            return initializedTemplates;
        }
        #endregion Saving / Loading

        /// <summary>
        /// Pixels are divided by DPI to get inches, then multiplied by TWIPS_PER_INCH; at DPI 300 a
        /// width of 600 pixels becomes 2 * TWIPS_PER_INCH. The result is built as left, top, right,
        /// bottom, so right = left + width.
        /// </summary>
        public static TemplateRect ConvertPixelRect(float left, float top, float width, float height, float DPI = TemplateObject.DEFAULT_DPI)
        {
            float fLeft = (left / DPI) * TemplateObject.TWIPS_PER_INCH;
            float fTop = (top / DPI) * TemplateObject.TWIPS_PER_INCH;
            float fWidth = (width / DPI) * TemplateObject.TWIPS_PER_INCH;
            float fHeight = (height / DPI) * TemplateObject.TWIPS_PER_INCH;

            return new TemplateRect(
                fLeft,
                fTop,
                fLeft + fWidth,
                fTop + fHeight);
        }
        
        /// <summary>
        /// Width and height are in inches and are converted to twips with the origin at 0,0. The
        /// template gets one image placeholder covering its whole bounding rect, which AddBleed may
        /// later shrink.
        /// </summary>
        private static Template CreateBaseTemplate(float width, float height)
        {
            float widthTwips = width * TemplateObject.TWIPS_PER_INCH;
            float heightTwips = height * TemplateObject.TWIPS_PER_INCH;
            var boundingRect = new TemplateRect(0, 0, widthTwips, heightTwips);
            var t = new Template
            {
                BoundingRect = boundingRect
            };

            TemplateImage image = new TemplateImage()
            {
                BoundingRect = boundingRect,
                Placeholder = true
            };
            t.AddObject(image);

            return t;
        }

        /// <summary>
        /// The canvas grows by the absolute bleed, so an 8 x 10 inch print with bleed 0.25 on both
        /// axes becomes 8.25 x 10.25 inches. AddBleed then insets from that enlarged rect. The same
        /// DPI is applied to both axes after all objects exist.
        /// </summary>
        public static Template CreatePrintTemplate(float width, float height, float bleedX = 0f, float bleedY = 0f, float initialDPI = TemplateObject.DEFAULT_DPI)
        {
            Template t = CreateBaseTemplate(width + Math.Abs(bleedX), height + Math.Abs(bleedY));
            t.AddBleed(bleedX, bleedY);

            t.SetDeviceRes(initialDPI, initialDPI);

            return t;
        }

        /// <summary>
        /// Does nothing when both bleeds are zero. Otherwise it insets by half the bleed on each
        /// side: with width 8.25 inches and bleedX 0.25, left is 0.125 inch and right is 8.125
        /// inch, both in twips.
        /// </summary>
        private static void AddBleed(this Template template, float bleedX, float bleedY)
        {
            if (bleedX != 0 || bleedY != 0)
            {
                float fLeft = Math.Abs(bleedX) / 2 * TemplateObject.TWIPS_PER_INCH;
                float fTop = Math.Abs(bleedY) / 2 * TemplateObject.TWIPS_PER_INCH;
                float fRight = template.BoundingRect.Width - (Math.Abs(bleedX) / 2 * TemplateObject.TWIPS_PER_INCH);
                float fBottom = template.BoundingRect.Height - (Math.Abs(bleedY) / 2 * TemplateObject.TWIPS_PER_INCH);
                TemplateRect rctBleed = new TemplateRect(fLeft, fTop, fRight, fBottom);

                // A negative bleed brings the print boundaries in from the outside so an
                // exported image will just match print

                if (bleedX < 0 && bleedY < 0)
                {
                    // The image placeholder is shrunk to the inset area, and the marker object is
                    // hidden on screen but kept for print.
                    var image = template.GetFirstImagePlaceholder();
                    if (image != null)
                        image.BoundingRect = rctBleed;
                    
                    var bleed = new TemplateObject
                    {
                        Name = ObjectName.Default.ToString(),
                        BoundingRect = rctBleed,
                        Screen = false,
                    };

                    template.AddObject(bleed);
                }
                else
                {
                    // With positive bleed the image placeholder keeps the full enlarged size, and
                    // the marker object shows the trim area on screen without printing.
                    var oBleed = new TemplateObject
                    {
                        Name = ObjectName.Default.ToString(),
                        BoundingRect = rctBleed,
                        Print = false
                    };
                    template.AddObject(oBleed);
                }
            }
        }

        /// <summary>
        /// The wrap is added on every side, so a 10 x 8 inch canvas with wrap 1.5 becomes 13 x 11
        /// inches.
        /// </summary>
        public static Template CreateWrapTemplate(float width, float height, float wrap = 0f, float initialDPI = TemplateObject.DEFAULT_DPI)
        {
            Template t = CreateBaseTemplate(width + (2f * wrap), height + (2f * wrap));
            t.AddWrap(wrap);
            t.SetDeviceRes(initialDPI, initialDPI);

            return t;
        }

        /// <summary>
        /// Index 0 or any value outside 1 to 3 gives the top strip. The top and bottom strips run
        /// between wrapTwips and Right - wrapTwips, while the left and right strips span the full
        /// height, so the corners are covered only by the side strips. Right and Bottom serve as
        /// width and height because the base rect starts at the origin.
        /// </summary>
        static TemplateRect GetWrapRect(TemplateRect boundingRect, float wrapTwips, int i)
        {
            switch (i)
            {
                case 0: // top
                default:
                    return new TemplateRect(wrapTwips, 0, boundingRect.Right - wrapTwips, wrapTwips);
                case 1: // bottom
                    return new TemplateRect(wrapTwips, boundingRect.Bottom - wrapTwips, boundingRect.Right - wrapTwips, boundingRect.Bottom);
                case 2: // left
                    return new TemplateRect(0, 0, wrapTwips, boundingRect.Bottom);
                case 3: // right
                    return new TemplateRect(boundingRect.Right - wrapTwips, 0, boundingRect.Right, boundingRect.Bottom);
            }
        }

        /// <summary>
        /// Only placeholders are checked. An image counts as missing when its Photo is null; a text
        /// counts as missing when UserText is null or it has not been edited. Results keep the
        /// order of template.Objects.
        /// </summary>
        public static List<TemplateObject> CheckForMissingPhotoAndText(Template template)
        {
            //Get list of all image and text placeholders that either don't have a photo or text inside of them
            List<TemplateObject> errorCheck = new List<TemplateObject>();
            foreach (TemplateObject tempObj in template.Objects)
            {
                if (tempObj.Type == ObjectType.TOT_IMAGE && tempObj.Placeholder)
                {
                    TemplateImage imageObj = tempObj as TemplateImage;
                    if (imageObj.Photo == null)
                    {
                        errorCheck.Add(imageObj);
                    }
                }
                else if (tempObj.Type == ObjectType.TOT_TEXT && tempObj.Placeholder)
                {
                    TemplateText textObj = tempObj as TemplateText;
                    if (textObj.UserText == null || !textObj.IsEdited)
                    {
                        errorCheck.Add(textObj);
                    }
                }
            }
            return errorCheck;
        }

        /// <summary>
        /// Adds four non-printing strips in translucent black (alpha 96) over the wrap margins,
        /// then a WrapColor object covering the inner face. Next come two non-printing grey
        /// outlines: one at the bounding rect shrunk by 1 on each side, one at the inner face.
        /// Finally the template is marked as using image wrap.
        /// </summary>
        private static void AddWrap(this Template template, float wrap)
        {
            float wrapTwips = wrap * TemplateObject.TWIPS_PER_INCH;
            for (int i = 0; i < 4; i++) // 4 wrap colors
            {
                TemplateShape wrapBorder = new TemplateShape()
                {
                    Name = ObjectName.ImageWrapOverlay.ToString(),
                    BoundingRect = GetWrapRect(template.BoundingRect, wrapTwips, i),
                    Print = false
                };
                wrapBorder.SetBrush(new TemplateColor(0, 0, 0, 96));
                template.AddObject(wrapBorder);
            }

            // This inner rect is the front face of the wrap: the bounding rect inset by wrapTwips
            // on every side.
            TemplateObject WrapColorObj = new TemplateObject
            {
                Name = ObjectName.WrapColor.ToString(),
                BoundingRect = new TemplateRect(wrapTwips, wrapTwips, template.BoundingRect.Right - wrapTwips, template.BoundingRect.Bottom - wrapTwips)
            };
            template.AddObject(WrapColorObj);

            for (int i = 0; i < 2; i++) // 2 wrap overlay colors (wrapping, edited wrap)
            {
                TemplateShape shape = new TemplateShape()
                {
                    Name = ObjectName.ColorWrapOverlay.ToString(),
                    BoundingRect = ((i == 0) ? TemplateRect.Inflate(template.BoundingRect, -1, -1) : WrapColorObj.BoundingRect),
                    Print = false
                };
                shape.SetPen(new TemplateColor(128, 128, 128, 128), 2);
                template.AddObject(shape);
            }
            template.CurrentWrap = WrapType.Image;
        }

        /// <summary>
        /// The target aspect is taken from the template's bounding show rect as width / height.
        /// </summary>
        public static TemplateRect AdjustRectForAspect(TemplateRect rctSrc, Template t)
        {
            var rctDst = t.GetShowRect(RectType.Bounding);
            return TemplateHelper.AdjustRectForAspect(rctSrc, rctDst.Width / rctDst.Height);
        }

        /// <summary>
        /// Trims the source equally from both ends so that width / height equals fAspect, keeping
        /// it centred. For a 1000 x 1000 source with aspect 2, fCrop = 1000 - 500 = 500, so top
        /// moves down 250 and bottom up 250, giving 1000 x 500. An aspect of exactly 0 returns the
        /// source unchanged.
        /// </summary>
        public static TemplateRect AdjustRectForAspect(TemplateRect rctSrc, float fAspect)
        {
            TemplateRect rctDst = rctSrc;

            if (fAspect != 0.0)
            {
                float fSrcAspect = rctSrc.Width / rctSrc.Height;
                if (fAspect > fSrcAspect)
                {
                    float fCrop = rctSrc.Height - rctSrc.Width / fAspect;
                    rctDst.Top += fCrop / 2;
                    rctDst.Bottom -= fCrop / 2;
                }
                else
                {
                    float fCrop = rctSrc.Width - rctSrc.Height * fAspect;
                    rctDst.Left += fCrop / 2;
                    rctDst.Right -= fCrop / 2;
                }
            }

            return rctDst;
        }

        /// <summary>
        /// Scales so the longer side equals nMaxDimension and keeps the aspect. A 4000 x 3000
        /// bitmap with max 1280 has fAR 1.333, giving 1280 x 960. Small bitmaps would be enlarged,
        /// so callers check size first. The old bitmap is not disposed here; GetSKBitmapForPhoto
        /// disposes it. The method always returns true.
        /// </summary>
        public static bool ResizeBitmap(ref SKBitmap bmp, int nMaxDimension, SKFilterQuality quality = SKFilterQuality.High)
        {
            SKImageInfo info = bmp.Info;

            double fAR = (double)info.Width / (double)info.Height;
            if (fAR >= 1)
            {
                info.Height = (int)Math.Round(nMaxDimension / fAR);
                info.Width = nMaxDimension;
            }
            else
            {
                info.Width = (int)Math.Round(nMaxDimension * fAR);
                info.Height = nMaxDimension;
            }

            bmp = bmp.Resize(info, quality);

            SKImageInfo infoNew = bmp.Info;
            return true;
        }

        /// <summary>
        /// Quarter turns swap width and height, while 180 keeps them. Any other orientation returns
        /// bmpSrc itself, not a copy, which is why callers compare references before disposing.
        /// </summary>
        public static SKBitmap Rotate(Photo photo, SKBitmap bmpSrc)
        {
            SKBitmap rotated = null;
            switch (photo.Orientation)
            {
                case 90:
                    rotated = new SKBitmap(bmpSrc.Height, bmpSrc.Width);
                    break;
                case 270:
                    rotated = new SKBitmap(bmpSrc.Height, bmpSrc.Width);
                    break;
                case 180:
                    rotated = new SKBitmap(bmpSrc.Width, bmpSrc.Height);
                    break;
                default:
                    return bmpSrc;
            }

            using (var surface = new SKCanvas(rotated))
            {
                // Clears the new bitmap before drawing.
                surface.Clear();

                switch (photo.Orientation)
                {
                    case 90:
                        // Rotating a point (x, y) by 90 degrees gives (-y, x); translating by the
                        // source height first maps it to (H - y, x), inside the H-wide, W-high
                        // target.
                        surface.Translate(bmpSrc.Height, 0);
                        surface.RotateDegrees(90);
                        surface.DrawBitmap(bmpSrc, new SKPoint());
                        break;
                    case 180:
                        // A half turn about the source centre keeps the image on the same-sized
                        // canvas.
                        surface.RotateDegrees(180, bmpSrc.Width / 2, bmpSrc.Height / 2);
                        surface.DrawBitmap(bmpSrc, new SKPoint());
                        break;
                    case 270:
                        // A 270 degree rotation maps (x, y) to (y, -x); the prior translation by
                        // the source width moves it to (y, W - x).
                        surface.Translate(0, bmpSrc.Width);
                        surface.RotateDegrees(270);
                        surface.DrawBitmap(bmpSrc, new SKPoint());
                        break;
                }
            }
            return rotated;
        }

        /// <summary>
        /// Maps a rect onto the page after a quarter turn of a page sized szOrig. On a 100 x 50
        /// page, rect 10,5,30,15 turned clockwise becomes left 35, top 10, right 45, bottom 30.
        /// Counter-clockwise it becomes 5,70,15,90.
        /// </summary>
        public static TemplateRect RotateRect(TemplateRect rctIn, TemplateSize szOrig, bool bCCW = false)
        {
            TemplateRect rctOut = new TemplateRect();
            if (!bCCW)
            {
                rctOut.Left = szOrig.Height - rctIn.Bottom;
                rctOut.Top = rctIn.Left;
                rctOut.Bottom = rctIn.Right;
                rctOut.Right = szOrig.Height - rctIn.Top;
            }
            else
            {
                rctOut.Left = rctIn.Top;
                rctOut.Top = szOrig.Width - rctIn.Right;
                rctOut.Bottom = szOrig.Width - rctIn.Left;
                rctOut.Right = rctIn.Bottom;
            }

            return rctOut;
        }

        /// <summary>
        /// Null input returns null, and any exception thrown while decoding also returns null.
        /// </summary>
        public static SKBitmap BytesToBitmap(byte[] bytes)
        {
            if (bytes == null)
                return null;
            try
            {
                return SKBitmap.Decode(bytes);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Screen size decodes through the codec at reduced scale, while other sizes decode at full
        /// resolution. A non-zero orientation replaces the bitmap with a rotated copy and disposes
        /// the unrotated one. Any exception yields null.
        /// </summary>
        public static SKBitmap BytesToBitmapWithRotate(Photo photo, byte[] bytes, MediaSize size)
        {
            if (bytes == null)
                return null;
            try
            {
                SKBitmap skbmp = (size == MediaSize.Screen)
                    ? GetScreenSizeBitmap(bytes)
                    : SKBitmap.Decode(bytes);
                if (photo.Orientation != 0)
                {
                    var rotated = TemplateHelper.Rotate(photo, skbmp);
                    if (!ReferenceEquals(rotated, skbmp))
                        skbmp.Dispose();
                    skbmp = rotated;
                }

                return skbmp;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Asks the codec for its nearest supported scaled size for maxThumbSize / longest side.
        /// The codec may not reach 1280 exactly, so GetSKBitmapForPhoto still checks the result.
        /// </summary>
        private static SKBitmap GetScreenSizeBitmap(byte[] bytes)
        {
            using (SKMemoryStream stream = new SKMemoryStream(bytes))
            using (SKCodec cdx = SKCodec.Create(stream))
            {
                var origInfo = cdx.Info;
                var scaled = cdx.GetScaledDimensions((float)TemplateHelper.maxThumbSize / Math.Max(origInfo.Width, origInfo.Height));
                // When the codec reports the original dimensions, the image is decoded at full
                // size.
                if (scaled.Width == origInfo.Width && scaled.Height == origInfo.Height) {
                    // no need to shrink it
                    return SKBitmap.Decode(bytes, origInfo);
                }
                var scaledInfo = origInfo;
                scaledInfo.Width = scaled.Width;
                scaledInfo.Height = scaled.Height;
                return SKBitmap.Decode(cdx, scaledInfo);
            }
        }

        /// <summary>
        /// Full size is never resized. Other sizes are resized only when either side exceeds
        /// maxThumbSize, e.g. 1300 x 900 yes and 1280 x 1280 no.
        /// </summary>
        private static bool ShouldResizeBitmap(MediaSize size, SKBitmap sKBitmap)
        {
            if (sKBitmap == null || size == MediaSize.Full)
            {
                return false;
            }
            else if (sKBitmap.Width > TemplateHelper.maxThumbSize)
            {
                return true;
            }
            else if (sKBitmap.Height > TemplateHelper.maxThumbSize)
            {
                return true;
            }
            return false;
        }

        public static Task<SKBitmap> GetSKBitmapForPhoto(Photo photo)
        {
            return GetSKBitmapForPhoto(photo, MediaSize.Full);
        }

        /// <summary>
        /// Fetches bytes for the requested size, decodes and rotates them, then downscales non-Full
        /// results still over maxThumbSize and disposes the larger intermediate. Missing bytes give
        /// null. The caller owns the returned bitmap.
        /// </summary>
        public static async Task<SKBitmap> GetSKBitmapForPhoto(Photo photo, MediaSize size)
        {
            var bytes = await photo.GetBytesAsync(size);
            if (bytes == null)
                return null;

            SKBitmap skbmp = TemplateHelper.BytesToBitmapWithRotate(photo, bytes, size);
            if (ShouldResizeBitmap(size, skbmp))
            {
                var original = skbmp;
                TemplateHelper.ResizeBitmap(ref skbmp, TemplateHelper.maxThumbSize, SKFilterQuality.High);
                if (!ReferenceEquals(original, skbmp))
                    original.Dispose();
            }
            return skbmp;
        }

        /// <summary>
        /// Non-image objects are skipped. The method stops at the first image whose LoadPhoto
        /// returns false and returns false; images loaded before it stay loaded.
        /// </summary>
        public async static Task<bool> LoadImages(this Template template, MediaSize size)
        {
            foreach (var to in template.Objects)
            {
                if (to.Type != ObjectType.TOT_IMAGE)
                    continue;
                var image = to as TemplateImage;
                if (!(await image.LoadPhoto(size)))
                    return false;
            }
            return true;
        }

        public static string GetFileName(this Template template)
        {
            return GetFileName(template.Id);
        }

        /// <summary>
        /// The name is the Guid's string form followed by FileExtension.
        /// </summary>
        public static string GetFileName(Guid id)
        {
            return id.ToString() + FileExtension;
        }

        /// <summary>
        /// Checks only the extension text, with no file access, so "a.BTJ" is true and an empty or
        /// extension-less path is false.
        /// </summary>
        public static bool IsJsonTemplate(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return false;
            var ext = Path.GetExtension(path);
            if (string.IsNullOrWhiteSpace(ext))
                return false;
            return ext.Equals(FileExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A null template or a template without an image placeholder yields a default Crop rather
        /// than null.
        /// </summary>
        public static Crop GetFirstImageCrop(this Template template)
        {
            if (template == null)
            {
                return new Crop();
            }
            var image = template.GetFirstImagePlaceholder();
            if (image == null)
            {
                return new Crop();
            }

            return image.GetCrop();
        }

        /// <summary>
        /// Returns an empty string when there is no image placeholder or it has no photo.
        /// </summary>
        public static string GetOriginalFileName(this Template template)
        {
            var image = template.GetFirstImagePlaceholder();
            if (image == null)
                return string.Empty;
            if (image.Photo == null)
                return string.Empty;
            return image.Photo.DisplayName;
        }

        /// <summary>
        /// Skips images with no photo or a blank Path. A non-empty sources list keeps only photos
        /// from those repositories, while an empty list keeps all. The first photo seen for each
        /// Guid is kept.
        /// </summary>
        static void GetPhotos(this Template template, List<RepositorySource> sources, ref Dictionary<Guid, Photo> photos)
        {
            var images = template.GetImages();
            foreach (var image in images)
            {
                var photo = image.Photo;
                if (photo == null)
                    continue;
                if (string.IsNullOrWhiteSpace(photo.Path))
                    continue;
                if (sources.Any() && !sources.Contains(photo.RepositorySource))
                    continue;
                if (photos.ContainsKey(photo.Guid)) // remove duplicates
                    continue;

                photos[photo.Guid] = photo;
            }
        }

        public static List<Photo> GetPhotos(this Template template, List<RepositorySource> sources)
        {
            var dict = new Dictionary<Guid, Photo>();
            // The dictionary deduplicates photos shared by several images in one template.
            GetPhotos(template, sources, ref dict);
            return dict.Values.ToList();
        }

        public static List<Photo> GetPhotos(this Template template)
        {
            return GetPhotos(template, new List<RepositorySource>());
        }

        public static List<Photo> GetDevicePhotos(this Template template)
        {
            return GetPhotos(template, Media.DeviceSources);
        }

        public static List<Photo> GetCloudPhotos(this Template template)
        {
            return GetPhotos(template, Media.CloudSources);
        }

        /// <summary>
        /// One dictionary is shared across all templates, so a photo used in several templates
        /// appears once.
        /// </summary>
        public static List<Photo> GetPhotos(this List<Template> templates, List<RepositorySource> sources)
        {
            Dictionary<Guid, Photo> dict = new Dictionary<Guid, Photo>();
            foreach (var template in templates)
            {
                GetPhotos(template, sources, ref dict);
            }

            return dict.Values.ToList();
        }

        public static List<Photo> GetPhotos(this List<Template> templates)
        {
            return GetPhotos(templates, new List<RepositorySource>());
        }

        public static List<Photo> GetDevicePhotos(this List<Template> templates)
        {
            return GetPhotos(templates, Media.DeviceSources);
        }

        public static List<Photo> GetCloudPhotos(this List<Template> templates)
        {
            return GetPhotos(templates, Media.CloudSources);
        }

        /// <summary>
        /// Sums Size over distinct photos and converts to KB with Math.Round, whose default rounds
        /// halves to even: 1536 bytes gives 2 and 2560 bytes gives 2.
        /// </summary>
        public static int GetTotalPhotoKB(this Template template)
        {
            var photos = template.GetPhotos();
            int cBytes = 0;
            foreach (var photo in photos)
            {
                cBytes += photo.Size;
            }
            return (int)Math.Round(cBytes / 1024.0);
        }

        /// <summary>
        /// Produces raw deflate data with no gzip or zlib header. ToArray runs after the using
        /// block because disposing the DeflateStream writes the final compressed block, and a
        /// MemoryStream still returns its contents after being closed.
        /// </summary>
        public static byte[] Compress(byte[] data)
        {
            MemoryStream output = new MemoryStream();
            using (DeflateStream dstream = new DeflateStream(output, CompressionLevel.Optimal))
            {
                dstream.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }


        /// <summary>
        /// Expects the raw deflate format that Compress produces.
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            MemoryStream input = new MemoryStream(data);
            MemoryStream output = new MemoryStream();
            using (DeflateStream dstream = new DeflateStream(input, CompressionMode.Decompress))
            {
                dstream.CopyTo(output);
            }
            return output.ToArray();
        }

        /// <summary>
        /// Decides the orientation from the bounding rect's width and height alone.
        /// </summary>
        public static Orientation GetOrientation(this TemplateObject t)
        {
            return OrientationHelper.GetOrientation(
                t.BoundingRect.Width,
                t.BoundingRect.Height);
        }

        /// <summary>
        /// Multiplies the coordinate by scaleFactor, e.g. 1440 at 0.05 gives 72.
        /// </summary>
        public static double GetXamarinCordinates(this TemplateObject templateObject, double scaleFactor, float x)
        {
            return x * scaleFactor;
        }

        public static double GetXamarinCordinates(this Template template, double scaleFactor, float x)
        {
            return x * scaleFactor;
        }

        /// <summary>
        /// Collects image objects returned by GetObjectByType whose Photo is null, in template
        /// order.
        /// </summary>
        public static List<TemplateImage> GetAllEmptyImageplaceholderOfTemplates(List<Template> templates)
        {
            List<TemplateImage> imageIplaceholders = new List<TemplateImage>();
            foreach (Template template in templates)
            {
                IList<TemplateImage> tObjects = template.GetObjectByType(ObjectType.TOT_IMAGE,true).Cast<TemplateImage>().ToList();
                imageIplaceholders.AddRange(tObjects.Where(x => x.Photo == null));
            }
            return imageIplaceholders;
        }

        /// <summary>
        /// Applies the same placeholder text and device density to every given image.
        /// </summary>
        public static void InitializeImagePlaceholderText(IList<TemplateImage> templateImages, string placeholderText, double devicePixelDensity)
        {
            foreach (TemplateImage templateImage in templateImages)
            {
                templateImage.SetEmptyPhotoPlaceholderText(placeholderText);
                templateImage.SetDeviceDensity(devicePixelDensity);
            }
        }
    }
}
