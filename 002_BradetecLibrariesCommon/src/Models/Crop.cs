/*
 * A crop rectangle kept as its four edges in source pixels, with width and height derived from
 * them.
 */
namespace Bradetec.Libraries.Common.Models
{
    /// <summary>
    /// Crop rectangle in whole pixels of the source image.
    /// </summary>
    public class Crop
    {
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }

        /// <summary>
        /// Left 10 and Right 110 give a width of 100; swapped edges give a negative size.
        /// </summary>
        public int Width => Right - Left;
        public int Height => Bottom - Top;

        public Crop()
        {
        }

        public Crop(int top, int bottom, int left, int right)
        {
            Top = top;
            Bottom = bottom;
            Left = left;
            Right = right;
        }
    }
}
