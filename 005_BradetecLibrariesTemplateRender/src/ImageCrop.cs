/*
 * Computes a crop window over a source image from a rotation in right-angle steps, a zoom factor
 * and a center point held on a 0 to 10000 scale per axis. Each public mutator changes those inputs
 * and then calls FixCrop, which turns them into fractional origin and extent values and pushes the
 * window back inside the image. GetCropRect then scales those fractions by a source size to get
 * edges plus the rotation to apply.
 */
using System;

namespace Bradetec.Libraries.TemplateRender
{
    /// <summary>
    /// Added in version 0.4 - Contains the normalized values that define how the underlying image should be cropped and rotated. The rotation angle is in degrees and rotation occurs first. Zoom will apply next. If zoom = 0.0, the image will be fit into the destination rectangle. If zoom is greater than 0, some portion of the image will be cropped. Values for zoom greater than 1.0 will zoom into the image.
    /// Center defines the center of the image that will be kept. If the image is rotated, the crop must still result in an image that will completely fill the destination rectangle without showing the background.
    /// </summary>
    public class ImageCrop
    {
        /// <summary>
        /// Crop origin (o) and extent (w) as fractions 0 to 1 of the rotated source width (X) and
        /// height (Y), written only by FixCrop and read by GetCropRect.
        /// </summary>
        private float _dXo;
        private float _dXw;
        private float _dYo;
        private float _dYw;

        public int RotationAngle { get; set; }

        public float SourceAspect { get; set; }

        public float DestAspect { get; set; }

        public float Zoom { get; set; }

        public TemplatePoint Center { get; set; }

        private bool _valid { get; set; }

        /// <summary>
        /// Starts at zoom 1 with the center at 5000,5000, the middle of the 0 to 10000 scale;
        /// _valid stays false until a destination aspect is supplied.
        /// </summary>
        public ImageCrop()
        {
            RotationAngle = 0;
            SourceAspect = 1.0f;
            DestAspect = 1.0f;
            Zoom = 1.0f;
            Center = new TemplatePoint(5000f, 5000f);

            _valid = false;
        }

        /// <summary>
        /// A value of -1 keeps the current ratio. Copying DestAspect into SourceAspect makes their
        /// ratio 1, so at rotation 0 or 180 and zoom 1 the window covers the whole image.
        /// </summary>
        public void SetAspectRatios(float srcAspect, float dstAspect = -1.0f, bool squareImageScaleToFit = false)
        {
            if (srcAspect != -1.0f)
                SourceAspect = srcAspect;

            if (dstAspect != -1.0f)
            {
                DestAspect = dstAspect;
                _valid = true;
            }

            if (squareImageScaleToFit)
            {
                SourceAspect = DestAspect;
            }

            FixCrop();
        }

        public bool ResetCrop(LogicalTop logicalTop, bool allowScaleToFit)
        {
            bool fRetVal = true;

            // Scale-to-fit (zoom 0) is kept only when it is already set and allowed; otherwise
            // zoom returns to 1.
            if (allowScaleToFit && (Zoom == 0))
                Zoom = 0.0f;
            else
                Zoom = 1.0f;

            RotationAngle = 0;

            Center = new TemplatePoint(5000, 5000);

            if (logicalTop == LogicalTop.BTFIMAGE_LOGICALTOP_DONTCARE)
            {

                // Auto rotate image so it is properly oriented
                var SourceIsWide = (SourceAspect > 1.0);
                var DestIsWide = (DestAspect > 1.0);
                // With no preferred top, differing orientations get a quarter turn: SourceAspect
                // 1.5 with DestAspect 0.8 ends at RotationAngle 270.
                if (SourceIsWide != DestIsWide)
                {
                    RotateCrop(-90);
                }
            }

            FixCrop();

            return fRetVal;
        }

        public bool RotateCrop(int nDeg)
        {
            bool fRetVal = true;

            // One +360 correction keeps single-step turns in 0..359: 0 plus -90 gives -90, then
            // 270; 270 plus 180 gives 450, then 90.
            RotationAngle = RotationAngle + nDeg;
            if (RotationAngle < 0)
                RotationAngle = RotationAngle + 360;
            RotationAngle = (RotationAngle % 360);

            FixCrop();

            return fRetVal;
        }

        public bool MoveCrop(TemplateSize szMove)
        {
            bool fRetVal = true;


            // Account for space added by image rotation.
            if ((RotationAngle == 90) || (RotationAngle == 180))
            {
                szMove.Width = -szMove.Width;
            }
            if (RotationAngle == 270)
            {
                szMove.Height = -szMove.Height;
            }


            if (Zoom == 0.0)
            {

                // No movement
            }
            else if (Zoom == 1.0)
            {
                Center = Center + szMove;

            }
            else
            {
                // Need magnification
                var szMagMove = new TemplateSize(szMove.Width / Zoom, szMove.Height / Zoom);
                Center = Center + szMagMove;
            }

            FixCrop();

            return fRetVal;
        }

        public float SetZoom(float dZoom)
        {
            // Requests above 6 leave the current zoom in place; FixCrop then raises any nonzero
            // value below 1 to 1.
            if (dZoom <= 6)
            {
                Zoom = dZoom;
            }

            if (Zoom >= 6.0) Zoom = 6.0f;

            FixCrop();

            return Zoom;
        }

        public float ChangeZoom(float dChange)
        {
            // From scale-to-fit (0) the step is ignored and zoom restarts at 1; 1 plus -0.5 gives
            // 0.5, which FixCrop raises back to 1.
            if (Zoom != 0)
                Zoom = Zoom + dChange;
            else
                Zoom = 1.0f;


            if (Zoom >= 6.0) Zoom = 6.0f;

            FixCrop();

            return Zoom;
        }

        public bool GetCropRect(ref TemplateRect srcRect, ref int nPreRotate, bool NoRotateCrop = false)
        {

            // The incoming size is read before the edges are overwritten, so the rectangle's own
            // Left and Top do not offset the result.
            var rotatedWidth = srcRect.Width;
            var rotatedHeight = srcRect.Height;

            var RotatedCrop = false;

            if ((RotationAngle == 90) || (RotationAngle == 270))
            {
                rotatedWidth = srcRect.Height;
                rotatedHeight = srcRect.Width;
                RotatedCrop = true;
            }


            // A 400 by 300 source at rotation 0 with Y origin 0.167 and extent 0.667 yields top 50
            // and bottom 250.
            srcRect.Left = (_dXo * rotatedWidth);
            srcRect.Right = (srcRect.Left + _dXw * rotatedWidth);

            srcRect.Top = (_dYo * rotatedHeight);
            srcRect.Bottom = (srcRect.Top + _dYw * rotatedHeight);

            nPreRotate = RotationAngle;
            // For 90 and 270 the window was computed in the turned frame, so its axes are swapped
            // back to the source orientation.
            if (RotatedCrop)
            {
                var temp = srcRect.Left;
                srcRect.Left = srcRect.Top;
                srcRect.Top = temp;

                temp = srcRect.Right;
                srcRect.Right = srcRect.Bottom;
                srcRect.Bottom = temp;

            }

            return true;

        }

        public bool CenterCrop()
        {
            Center = new TemplatePoint(5000, 5000);
            FixCrop();
            return true;
        }

        public void SetCrop(TemplateSize dmSrc, TemplateRect rctCrop, bool maintainRotationAngle = false)
        {

            Zoom = 1.0f;
            FixCrop();
            var srcRect = new TemplateRect(0, 0, dmSrc.Width, dmSrc.Height);
            var nPreRotate = 0;
            // Measures the zoom-1 window under the current angle, before any rotation reset below.
            GetCropRect(ref srcRect, ref nPreRotate, false);

            double srcArea = (srcRect.Width * srcRect.Height);
            double cropArea = (rctCrop.Width * rctCrop.Height);
            // 400 by 200 at zoom 1 against a 200 by 100 request gives sqrt(80000 / 20000) = 2.
            Zoom = (float)Math.Sqrt(srcArea / cropArea);

            if (!maintainRotationAngle)
            {
                RotationAngle = 0;
            }

            Center = new TemplatePoint((rctCrop.MidX / dmSrc.Width) * 10000, (rctCrop.MidY / dmSrc.Height) * 10000);

            FixCrop();
        }

        /// <summary>
        /// Zoom 0 is sized like zoom 1. The window keeps the destination aspect relative to the
        /// rotation-adjusted source aspect, shrinks by the zoom, is centered on Center and clamped
        /// inside 0..1 per axis.
        /// </summary>
        public bool FixCrop()
        {
            if ((Zoom != 0) && (Zoom < 1.0))
                Zoom = 1.0f;
            var dZoom = Zoom;
            if (Zoom == 0.0)
                dZoom = 1.0f;

            var dSrcAspectRatio = SourceAspect;
            if ((RotationAngle == 90) || (RotationAngle == 270))
                dSrcAspectRatio = 1.0f / dSrcAspectRatio;

            var cprCenter = Center;

            // Make adjustments for rotation
            if (RotationAngle != 0)
            {
                switch (RotationAngle)
                {
                    // Turn it upside down
                    case 180:
                        cprCenter.Y = 10000 - cprCenter.Y;
                        break;

                    // Turn it 90 degrees Clockwise
                    case 90:
                        break;

                    // Turn it 270 degrees clockwise
                    case 270:
                        break;
                }
            }

            // SourceAspect 1.5, DestAspect 1, rotation 0, zoom 1: ratio 0.667, X extent 1, Y
            // extent 0.667, Y origin 0.5 - 0.333 = 0.167.
            var dAspectRatio = DestAspect / dSrcAspectRatio;

            _dYw = 1.0f;
            _dXw = 1.0f;
            if (dAspectRatio > 1.0)
            {
                _dXw = 1.0f / dAspectRatio;
            }
            else
            {
                _dYw = dAspectRatio;
            }
            _dXw = _dXw / dZoom;
            _dYw = _dYw / dZoom;
            _dXo = (cprCenter.X / 10000 - _dXw / 2);
            _dYo = (cprCenter.Y / 10000 - _dYw / 2);

            if (_dXo < 0.0)
            {
                _dXo = 0.0f;
            }

            if (_dYo < 0.0)
            {
                _dYo = 0.0f;

            }

            var dRight = (_dXo + _dXw);
            var dBottom = (_dYo + _dYw);

            // Center X 9000 with extent 0.5 gives origin 0.65 and right edge 1.15, so the origin
            // becomes 0.5 and the center 7500.
            if (dRight > 1.0)
            {
                _dXo = 1.0f - _dXw;
            }

            if (dBottom > 1.0)
            {
                _dYo = 1.0f - _dYw;

            }

            cprCenter.X = ((_dXo + _dXw / 2) * 10000);
            cprCenter.Y = ((_dYo + _dYw / 2) * 10000);

            // At 180 Center keeps its unmirrored value; storing the mirrored copy would flip Y
            // again on every later call.
            if (RotationAngle != 180)
            {
                Center = cprCenter;
            }
            return true;
        }
    }
}
