/*
 * Holds the thumb, screen and full renditions of one image, together with its size and byte count.
 * Disposing an ImageAsset calls Dispose on each of the three ImageDetails, and each of those frees
 * its own SKBitmap and clears the reference. Only the source Uri of each rendition goes into JSON;
 * the bitmap is marked JsonIgnore.
 */
using System;
using Newtonsoft.Json;
using SkiaSharp;

namespace Bradetec.Libraries.TemplateRender
{
    internal class ImageAsset : IDisposable
    {
        #region local image objects
        private bool _disposed = false;
        public ImageDetails thumbImage { get; set; }
        public ImageDetails screenImage { get; set; }
        public ImageDetails fullImage { get; set; }
        public SKSize Dimensions { get; set; }
        public ulong SizeInBytes { get; set; } 
        #endregion

        #region dispose methods
        ~ImageAsset()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        } 
        #endregion

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;

            // The child renditions are managed objects, so they are released only on the explicit
            // Dispose path and never from the finalizer.
            if (disposing)
            {
                thumbImage.Dispose();
                screenImage.Dispose();
                fullImage.Dispose();
            }
            _disposed = true;
        }
    }

    internal class ImageDetails : IDisposable
    {
        private bool _disposed = false;

        [JsonIgnore] public SKBitmap Image { get; set; } = null;
        public Uri ImageSource { get; set; }

        #region dispose methods
        ~ImageDetails()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        } 
        #endregion

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed) return;

            if (disposing)
            {
                // The null check lets a rendition with no loaded bitmap be disposed. Clearing
                // Image afterwards keeps later code from reaching a disposed bitmap.
                if(Image != null)
                {
                    Image.Dispose();
                    Image = null;
                }
                _disposed = true;
            }
        }
    }
}
