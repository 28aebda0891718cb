/*
 * Draws a photo bitmap into a template cell through a crop, zoom and rotation kept by an
 * ImageCrop. When no photo is set and a label is given, it draws a wrapped, centred placeholder
 * label instead. Bitmaps arrive through SetImage or the LoadPhoto overloads, and each image or
 * cell size change passes its aspect ratio to the crop. Crop edits mark the parent template dirty
 * before delegating. DrawObject, GetCrop, IsResolutionOK and IsCropOK all ask the crop for the
 * same rectangle, measured against either the loaded bitmap or the full-size dimensions.
 */
using Newtonsoft.Json;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;

namespace Bradetec.Libraries.TemplateRender
{
    public class TemplateImage : TemplateObject
    {
        public Photo Photo { get; set; }

        [JsonIgnore]
        public string SampleImagePath { get; set; }

        /// <summary>
        /// Bitmap owned by this object: DisposeImage and Dispose(true) dispose it, and null means
        /// nothing is loaded.
        /// </summary>
        protected SKBitmap _image = null;
        private SKPaint _paintBlend = new SKPaint() { BlendMode = SKBlendMode.SrcOver };
        /// <summary>
        /// Static and shared by every instance, so SetTextPaintAttributes resets its text size on
        /// each placeholder draw.
        /// </summary>
        private static SKPaint _paintForPlaceholderText = new SKPaint() { IsAntialias = true, LcdRenderText = true, Color = SKColors.Black, IsStroke = false, TextAlign = SKTextAlign.Center };
        private static SKPaint _paintForRectBg = new SKPaint() { Color = SKColors.White, Style = SKPaintStyle.Fill };
        private string emptyPhotoPlaceholderLabel;
        /// <summary>
        /// Stays 0 until SetDeviceDensity is called, which gives a placeholder text size of 0.
        /// </summary>
        private float _devicePixelDensity;
        private bool _disposed = false;

        public ImageCrop ImageCrop { get; set; } = new ImageCrop();
        public bool ResolutionWarningPresent { get; set; } = false;
        public bool CroppedWarningPresent { get; set; } = false;

        public TemplateImage() : base()
        {
            Type = ObjectType.TOT_IMAGE;
        }
        
        ~TemplateImage()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only a managed dispose releases the bitmap and the blend paint; the static paints are
        /// shared and are left alone. The base class then releases the pen and brush.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                DisposeImage();

                if (_paintBlend != null)
                {
                    _paintBlend.Dispose();
                }
            }

            _disposed = true;

            base.Dispose(disposing);
        }

        public TemplateRect GetImageRect()
        {
            if (_image == null)
                return new TemplateRect(0, 0, 0, 0);
            else
                return new TemplateRect(0, 0, _image.Width, _image.Height);
        }
        /// <summary>
        /// Replaces the bitmap reference and updates the crop's image aspect, but leaves the crop
        /// position as it is.
        /// </summary>
        public virtual void SetImage(SKBitmap image)
        {
            _image = image;
            SetImageCropAspect();
        }
        public virtual SKBitmap GetImage()
        {
            return _image;
        }
        public void DisposeImage()
        {
            if (_image != null)
            {
                _image.Dispose();
                _image = null;
            }
        }
        /// <summary>
        /// Centres the crop after SetImage has given the crop the new image aspect.
        /// </summary>
        public void UpdateImage(SKBitmap image)
        {
            SetImage(image);
            ImageCrop.CenterCrop();
        }

        private void SetImageCropAspect()
        {
            if (_image == null)
                return;

            // Tell the crop what the image native aspect is
            ImageCrop.SetAspectRatios((float)(_image.Info.Height) / (float)(_image.Info.Width), -1);
        }

        protected override void OnBoundingRectChanged()
        {
            // The base call marks the parent dirty before the cell aspect reaches the crop.
            base.OnBoundingRectChanged();

            // Tell the crop what the cell aspect is
            ImageCrop.SetAspectRatios(-1, BoundingRect.Height / BoundingRect.Width);
        }

        public bool CenterCrop()
        {
            SetDirty();

            return ImageCrop.CenterCrop();
        }
        public bool MoveCrop(TemplateSize szMove)
        {
            SetDirty();
            
            return ImageCrop.MoveCrop(szMove);
        }
        public bool RotateCrop(int nDeg)
        {
            SetDirty();

            return ImageCrop.RotateCrop(nDeg);
        }
        public float SetZoom(float fZoom)
        {
            SetDirty();

            return ImageCrop.SetZoom(fZoom);
        }
        public float ChangeZoom(float fChange)
        {
            SetDirty();

            return ImageCrop.ChangeZoom(fChange);
        }
        public float ScaleZoom(float fChange)
        {
            SetDirty();

            // Multiplies the current zoom, so a zoom of 2 scaled by 1.5 is set to 3.
            return ImageCrop.SetZoom(ImageCrop.Zoom * fChange);
        }

        public bool IsResolutionOK(TemplateSize fullsizedimensions, float minDPI)
        {
            // Find out what resolution we are viewing at with this crop
            // Assuming the source is TWIPS (1440 = 1inch and 72 = inch/72)

            bool bOK = true;

            int nRotation = 0;
            TemplateRect rcImage = new TemplateRect(0, 0, fullsizedimensions.Width, fullsizedimensions.Height);
            ImageCrop.GetCropRect(ref rcImage, ref nRotation);

            // DPI is crop pixels over cell inches, with the cell in twips. A 3000 px wide crop in
            // a 14400 twip (10 inch) cell gives 300 DPI.
            float fWidthDpi = rcImage.Width / (BoundingRect.Width / TWIPS_PER_INCH);
            float fHeightDpi = rcImage.Height / (BoundingRect.Height / TWIPS_PER_INCH);

            // At a quarter turn the crop's height covers the cell's width, so the two axes swap.
            if ((nRotation == 90) || (nRotation == 270))
            {
                fWidthDpi = rcImage.Height / (BoundingRect.Width / TWIPS_PER_INCH);
                fHeightDpi = rcImage.Width / (BoundingRect.Height / TWIPS_PER_INCH);
            }

            if (fWidthDpi < minDPI || fHeightDpi < minDPI)
                bOK = false;

            // The flag is set on every call, so it also clears once the resolution is acceptable
            // again.
            ResolutionWarningPresent = !bOK;

            return bOK;
        }

        public bool IsCropOK(TemplateSize fullsizedimensions, double warningThreshold)
        {
            int nRotation = 0;
            TemplateRect rcImage = new TemplateRect(0, 0, fullsizedimensions.Width, fullsizedimensions.Height);
            ImageCrop.GetCropRect(ref rcImage, ref nRotation);

            // Compares the fraction of the source area cut away. A 4000×3000 source cropped to
            // 3000×3000 loses 0.25, which fails a 0.2 threshold.
            float sourceArea = fullsizedimensions.Width * fullsizedimensions.Height;
            float croppedArea = rcImage.Width * rcImage.Height;

            if (((sourceArea - croppedArea) / sourceArea) > warningThreshold)
            {
                // This method only ever raises the flag and never clears it.
                CroppedWarningPresent = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns at once when a bitmap is already loaded, so a different size needs DisposeImage
        /// first. It does not mark the template dirty.
        /// </summary>
        public async Task<bool> LoadPhoto(MediaSize size)
        {
            if (_image != null)
                return true;

            if (Photo == null)
                return false;

            SetImage(await TemplateHelper.GetSKBitmapForPhoto(Photo, size));

            return _image != null;
        }
        public override bool DrawObject(ref SKCanvas canvas)
        {
            // The placeholder label wins whenever there is no photo, even if a bitmap is set.
            if (Photo == null && emptyPhotoPlaceholderLabel != null)
            {
                DrawEmptyPhotoplaceholderLabel(canvas);
                return true;
            }

            if (_image == null)
                return false;

            TemplateRect rcSource = new TemplateRect(0, 0, _image.Info.Width, _image.Info.Height);

            // Check if we need a crop
            int nRotation = 0;
            // The crop narrows rcSource to the part of the bitmap to show and reports the rotation
            // in degrees.
            ImageCrop.GetCropRect(ref rcSource, ref nRotation);

            if (nRotation != 0)
            {
                TemplateRect dest = GetPixelRect();
                TemplatePoint pivot = new TemplatePoint(GetPixelRect().MidX, GetPixelRect().MidY);

                // The rotation pivots on the cell centre in pixels.
                SKMatrix mat = SKMatrix.MakeRotationDegrees(nRotation, pivot.X, pivot.Y);

                dest = (TemplateRect)mat.MapRect(dest);

                // SetMatrix replaces the canvas transform, so Save and Restore keep the rotation
                // from reaching the objects drawn after this one.
                canvas.Save();
                canvas.SetMatrix(mat);
                canvas.DrawBitmap(_image, rcSource, dest, _paintBlend);
                canvas.Restore();
            }
            else
            {
                canvas.DrawBitmap(_image, rcSource, GetPixelRect(), _paintBlend);
            }

            return true;
        }

        /// <summary>
        /// Gives the crop in bitmap pixels, rounded to whole numbers. With no bitmap the crop is
        /// worked out on an empty rectangle.
        /// </summary>
        public Crop GetCrop()
        {
            TemplateRect imageRect = GetImageRect();
            int nRot = 0;

            ImageCrop.GetCropRect(ref imageRect, ref nRot);
            int left = (int)Math.Round(imageRect.Left);
            int right = (int)Math.Round(imageRect.Right);
            int top = (int)Math.Round(imageRect.Top);
            int bottom = (int)Math.Round(imageRect.Bottom);

            // Crop takes its edges in the order top, bottom, left, right.
            return new Crop(top, bottom, left, right);
        }

        private void DrawEmptyPhotoplaceholderLabel(SKCanvas canvas)
        {
            SetTextPaintAttributes();
            canvas.DrawRect(GetPixelRect(), _paintForRectBg);
            var rect = GetPixelRect();
            SKPoint startPoint = GetStartPositionForText(rect);
            // U+2028 marks forced line breaks, and each segment is then wrapped to the cell width.
            var arrayStringWithLineBreaks = emptyPhotoPlaceholderLabel.Split('\u2028');
            arrayStringWithLineBreaks = arrayStringWithLineBreaks.SelectMany(l => SplitLine(_paintForPlaceholderText, GetPixelRect().Width, l)).ToArray();
            _paintForPlaceholderText.GetFontMetrics(out SKFontMetrics fontMetrics);
            // Raises the first baseline by half the total cap height of all lines, so the block
            // sits around the centre point.
            var yCoordinate = startPoint.Y - (fontMetrics.CapHeight * arrayStringWithLineBreaks.Length) / 2 ;
            for (int i = 0; i < arrayStringWithLineBreaks.Length; i++)
            {
                canvas.DrawText(arrayStringWithLineBreaks[i], startPoint.X, yCoordinate + (fontMetrics.CapHeight * i), _paintForPlaceholderText);
                // Each line is offset by its index times the cap height, plus 20 more pixels added
                // per line.
                yCoordinate = yCoordinate + 20;
            }
        }

        private SKPoint GetStartPositionForText(TemplateRect rect)
        {
            SKFontMetrics fontMetrics;
            _paintForPlaceholderText.GetFontMetrics(out fontMetrics);
            // Moves the baseline so the glyph box is centred on the cell. With Top -10 and Bottom
            // 3, the offset is 6.5 - 3 = 3.5 below the centre.
            var elementMiddleYCoordinate = (fontMetrics.Bottom - fontMetrics.Top) / 2;
            var positionToMoveBottomOntoDestinatedPosition = -fontMetrics.Bottom;
            var yPositionToAccurateTheBottoom = elementMiddleYCoordinate + (positionToMoveBottomOntoDestinatedPosition);
            return new SKPoint(rect.MidX, rect.MidY + yPositionToAccurateTheBottoom);
        }

        /// <summary>
        /// Always reloads at screen size and marks the parent dirty, even when a bitmap is already
        /// loaded.
        /// </summary>
        public virtual async Task<bool> LoadPhoto()
        {
            if (Photo == null)
            {
                return false;
            }
            SKBitmap imageBitmap = await TemplateHelper.GetSKBitmapForPhoto(Photo, MediaSize.Screen);
            SetImage(imageBitmap);
            SetDirty(true);
            return imageBitmap != null;
        }

        private string[] SplitLine(SKPaint paint, float maxWidth, string text)
        {
            // Keeps a 30 pixel margin inside the cell width.
            maxWidth = maxWidth - 30;
            var outputArray = new List<string>();
            var textBounds = new SKRect();
           

            long lengthText = 0;
            paint.MeasureText(text, ref textBounds);
            if (textBounds.Width > maxWidth)
            {
                // BreakText gives how many characters fit. The loop runs until the remaining text
                // fits in one line.
                while ((lengthText = paint.BreakText(text, maxWidth)) != text.Length)
                {
                    var arrayWords = text.Split();
                    int currentLength = 0;
                    var firstLineWords = new List<string>();
                    var secondLineWords = new List<string>();
                    // Each word counts its length plus one separator. With "hello big world" and 9
                    // characters fitting, "hello" ends at 5 and "big" at 9, so both stay, and
                    // "world" at 15 carries over.
                    foreach (var word in arrayWords)
                    {
                        currentLength += word.Length;
                        if (currentLength <= lengthText)
                        {
                            firstLineWords.Add(word);
                        }
                        else
                        {
                            secondLineWords.Add(word);
                        }
                        currentLength++;
                    }
                    // When not even the first word fits, the whole remainder becomes one line and
                    // the text is cleared, which ends the loop.
                    if (firstLineWords.Count == 0)
                    {
                        outputArray.Add(string.Join(" ", secondLineWords));
                        text = string.Empty;
                        continue;
                    }
                    outputArray.Add(string.Join(" ", firstLineWords));
                    text = string.Join(" ", secondLineWords);
                }
            }
            
            // The last piece, or the whole text when it already fits, is always appended.
            outputArray.Add(text);
            
            return outputArray.ToArray();
        }

        public virtual void SetEmptyPhotoPlaceholderText(string value)
        {
            emptyPhotoPlaceholderLabel = value;
        }

        public virtual void SetDeviceDensity(double value)
        {
            _devicePixelDensity = (float)value;
        }

        public float GetDevicePixelDensity()
        {
            return _devicePixelDensity;
        }

        private void SetTextPaintAttributes()
        {
            // The size is 10 units scaled by the device density, so a density of 3 gives 30.
            _paintForPlaceholderText.TextSize = 10 * _devicePixelDensity;
        }
    }

}
