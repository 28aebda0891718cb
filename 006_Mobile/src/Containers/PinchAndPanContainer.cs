/*
 * Lets the user zoom a single child view with a pinch (between 1x and 4x) and drag it with a pan.
 * It keeps the scaled child covering the container by clamping its translation between zero and
 * the negative overflow. Both gesture handlers write the child's Scale and Translation directly,
 * and they share xOffset, yOffset and currentScale as the state kept between gestures. Each
 * gesture start raises ChangeSwipingState with false. A completed gesture raises it with true only
 * when the scale is under 1.3 and the offsets are exactly zero, so a host can keep its own swiping
 * paused while the content is zoomed or moved.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Mobile.Containers
{
    public class PinchAndPanContainer : ContentView
    {
        /// <summary>
        /// Pan reference position; each Running update moves it to the latest total, so every
        /// update applies only the movement since the previous one.
        /// </summary>
        private double startX;
        private double startY;
        /// <summary>
        /// startScale is the child's scale when a pinch begins; currentScale accumulates across
        /// pinch updates and persists between gestures.
        /// </summary>
        double startScale = 1;
        double currentScale = 1;
        /// <summary>
        /// Translation committed so far; both pan and pinch read and write these offsets.
        /// </summary>
        double xOffset = 0;
        double yOffset = 0;
        /// <summary>
        /// How far a pan total must move back past the last reported total to count as a direction
        /// reversal when ResetOnDirectionChange is set.
        /// </summary>
        private double _directionThreashold = .1;
        private double _lastX;
        private double _lastY;
        public bool ResetOnDirectionChange = false;
        /// <summary>
        /// Raised with false when a gesture starts and with true when it ends near the unzoomed,
        /// unpanned state; calls use ?. so a missing handler is skipped.
        /// </summary>
        public ChangeSwipingStateEvent ChangeSwipingState { get; set; }

        public PinchAndPanContainer()
        {

            var pinchGesture = new PinchGestureRecognizer();
            pinchGesture.PinchUpdated += PinchGesture_PinchUpdated;
            GestureRecognizers.Add(pinchGesture);

            var panGesture = new PanGestureRecognizer();
            panGesture.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(panGesture);
        }

        private void PinchGesture_PinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (e.Status == GestureStatus.Started)
            {
                ChangeSwipingState?.Invoke(false);
                // Anchoring at the top-left makes scaling grow from the corner, which is why the
                // Running branch moves the translation to keep the pinch point in place.
                startScale = Content.Scale;
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }

            if (e.Status == GestureStatus.Running)
            {
                // e.Scale is the pinch ratio since the previous update, so its excess over 1 is
                // added in proportion to the starting scale; e.g. startScale 2 and e.Scale 1.05
                // add 0.1.
                currentScale += (e.Scale - 1) * startScale;
                // Clamp to the range 1 to 4; e.g. 0.9 becomes 1 and 4.3 becomes 4.
                currentScale = Math.Max(1, currentScale);
                if (currentScale >= 4)
                {
                    currentScale = 4;
                }
              
                // Turns the proportional ScaleOrigin into a fraction of the child's unscaled
                // width, after allowing for the current offset, so the zoom centres on the point
                // under the fingers.
                double renderedX = Content.X + xOffset;
                double deltaX = renderedX / Width;
                double deltaWidth = Width / (Content.Width * startScale);
                double originX = (e.ScaleOrigin.X - deltaX) * deltaWidth;

                double renderedY = Content.Y + yOffset;
                double deltaY = renderedY / Height;
                double deltaHeight = Height / (Content.Height * startScale);
                double originY = (e.ScaleOrigin.Y - deltaY) * deltaHeight;

                // Shifts the child left by the origin's distance times the scale change; e.g.
                // width 300, originX 0.5 and a scale change from 1 to 1.1 give xOffset minus 15.
                double targetX = xOffset - (originX * Content.Width) * (currentScale - startScale);
                double targetY = yOffset - (originY * Content.Height) * (currentScale - startScale);

                // The range [-Width*(scale-1), 0] keeps the scaled edges outside the container; at
                // scale 2 and width 300 that is [-300, 0], and at scale 1 it collapses to 0.
                Content.TranslationX =
                    targetX.Clamp(-Content.Width * (currentScale - 1), 0);
                Content.TranslationY =
                    targetY.Clamp(-Content.Height * (currentScale - 1), 0);

                Content.Scale = currentScale;
            }

            if (e.Status == GestureStatus.Completed)
            {
                // Commits the pinch's final translation as the base for the next gesture.
                xOffset = Content.TranslationX;
                yOffset = Content.TranslationY;

                MatchZoomAndTranslationToConent();
                // Exact zero comparisons mean any leftover translation keeps host swiping
                // disabled.
                if (currentScale < 1.3 && xOffset == 0 && yOffset == 0)
                {
                    ChangeSwipingState?.Invoke(true);
                }
            }
        }
        public void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    ChangeSwipingState?.Invoke(false);
                    startX = e.TotalX;
                    startY = e.TotalY;
                    _lastX = e.TotalX;
                    _lastY = e.TotalY;
                    Content.AnchorX = 0;
                    Content.AnchorY = 0;
                    break;
                case GestureStatus.Running:
                    if (ResetOnDirectionChange)
                    {
                        // TotalX is cumulative from the pan start; a drop of more than the
                        // threshold below the last value moves the reference to that last value.
                        if (e.TotalX + _directionThreashold < _lastX)
                        {
                            startX = _lastX;
                        }
                        if (e.TotalY + _directionThreashold < _lastY)
                        {
                            startY = _lastY;
                        }
                        _lastX = e.TotalX;
                        _lastY = e.TotalY;
                    }

                    // Overflow of the scaled child beyond its own width; e.g. width 300 at scale 2
                    // gives 300, so TranslationX stays within [-300, 0].
                    double xMax = Content.Scale * Content.Width - Content.Width;
                    // The finger movement since the last update is multiplied by the current
                    // scale, so at 2x a 10-unit drag moves the child 20.
                    Content.TranslationX = Math.Min(0, Math.Max(-xMax, xOffset + (Content.Scale * e.TotalX) - (Content.Scale * startX)));

                    double yMax = Content.Scale * Content.Height - Content.Height;
                    Content.TranslationY = Math.Min(0, Math.Max(-yMax, yOffset + (Content.Scale * e.TotalY) - (Content.Scale * startY)));

                    // Commit the translation and move the reference forward so the next update
                    // adds only new movement.
                    xOffset = Content.TranslationX;
                    yOffset = Content.TranslationY;
                    startX = e.TotalX;
                    startY = e.TotalY;
                    break;
                case GestureStatus.Completed:
                    /// store the translation delta's of the wrapped user interface element
                    xOffset = Content.TranslationX;
                    yOffset = Content.TranslationY;
                    // Keeps currentScale in step with the child, so a following pinch continues
                    // from the real scale.
                    MatchZoomAndTranslationToConent();
                    if (currentScale < 1.3 && xOffset == 0 && yOffset == 0)
                    {
                        ChangeSwipingState?.Invoke(true);
                    }
                    break;
            }
        }
        /// <summary>
        /// Restores scale 1 and zero translation on both the child and the fields; it does not
        /// raise ChangeSwipingState. startScale is read again at the next pinch start.
        /// </summary>
        public void ResetZoomPan()
        {
            Content.Scale = 1;
            Content.TranslationX = 0;
            Content.TranslationY = 0;
            currentScale = 1;
            xOffset = 0;
            yOffset = 0;
        }
        /// <summary>
        /// Copies the child's current scale and translation into the fields, returning early when
        /// they already match.
        /// </summary>
        private void MatchZoomAndTranslationToConent()
        {
            if (currentScale == Content.Scale && xOffset == Content.TranslationX && yOffset == Content.TranslationY) return;

            currentScale = Content.Scale;
            xOffset = Content.TranslationX;
            yOffset = Content.TranslationY;
        }

        /// <summary>
        /// Receives true when the host may resume swiping and false when it should stop.
        /// </summary>
        public delegate void ChangeSwipingStateEvent(bool val);
    }
}
