using Bradetec.Libraries.Common.Enumerations;

namespace Bradetec.Libraries.Common.Helpers
{
    public static class OrientationHelper
    {
        /// <summary>
        /// Wider than high is Landscape, higher than wide Portrait, equal sides Square; a side of
        /// zero or less is Unknown.
        /// </summary>
        public static Orientation GetOrientation(float width, float height)
        {
            if (width <= 0 || height <= 0)
                return Orientation.Unknown;
            if (width > height)
                return Orientation.Landscape;
            if (height > width)
                return Orientation.Portrait;
            return Orientation.Square;
        }
    }
}
