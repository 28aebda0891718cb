/*
 * Lets the user zoom a child view with a pinch and has no upper scale limit and no panning. Each
 * pinch update changes the child's Scale and moves its translation so the pinch origin stays
 * roughly in place. The translation is clamped so the scaled child still covers the container, and
 * the final translation is kept in xOffset and yOffset for the next pinch.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Mobile.Containers
{
    class PinchToZoomContainer : ContentView
    {
        double startScale;
        /// <summary>
        /// currentScale starts at 0, so the first update is lifted to 1 by Math.Max; e.g. e.Scale
        /// 1.1 with startScale 1 gives 0.1, which becomes 1.
        /// </summary>
        double currentScale;
        double xOffset;
        double yOffset;
        public PinchToZoomContainer()
        {
            var pinchGesture = new PinchGestureRecognizer();
            pinchGesture.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinchGesture);
        }
        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (e.Status == GestureStatus.Started)
            {
                startScale = Content.Scale;
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }

            if (e.Status == GestureStatus.Running)
            {


                // Calculate the scale factor to be applied.
                currentScale += (e.Scale - 1) * startScale;
                // Floor only: the scale can never drop below 1 but can grow without bound.
                currentScale = System.Math.Max(1, currentScale);

                double renderedX = Content.X + xOffset;
                double deltaX = renderedX / Width;
                double deltaWidth = Width / (Content.Width * startScale);
                double originX = (e.ScaleOrigin.X - deltaX) * deltaWidth;

                double renderedY = Content.Y + yOffset;
                double deltaY = renderedY / Height;
                double deltaHeight = Height / (Content.Height * startScale);
                double originY = (e.ScaleOrigin.Y - deltaY) * deltaHeight;

                double targetX = xOffset - (originX * Content.Width) * (currentScale - startScale);
                double targetY = yOffset - (originY * Content.Height) * (currentScale - startScale);

                // Clamped to [-Width*(scale-1), 0] so no empty space shows at the left or top
                // edges; e.g. width 200 at scale 3 allows -400 to 0.
                Content.TranslationX =
                    targetX.Clamp(-Content.Width * (currentScale - 1), 0);
                Content.TranslationY =
                    targetY.Clamp(-Content.Height * (currentScale - 1), 0);

                Content.Scale = currentScale;
            }

            if (e.Status == GestureStatus.Completed)
            {
                // Only the translation is stored here; currentScale already holds the accumulated
                // scale for the next pinch.
                xOffset = Content.TranslationX;
                yOffset = Content.TranslationY;
            }
        }
    }
}
