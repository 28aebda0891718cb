/*
 * Derives a photo's displayed width, height, orientation and aspect ratio, swapping the stored
 * dimensions when the photo is rotated. It also maps the photo's repository source to an origin.
 */
namespace Bradetec.Libraries.Common.Models.Extensions
{
    using Bradetec.Libraries.Common.Enumerations;
    using Bradetec.Libraries.Common.Helpers;

    public static class PhotoExtensions
    {
        private static bool ShouldSwapDimensions(this Photo photo)
        {
            // Any Orientation other than 0 and 180 swaps the dimensions; a stored 400x300 photo
            // with Orientation 90 reports width 300 and height 400.
            return photo.Orientation != 0 && photo.Orientation != 180;
        }

        public static int GetWidth(this Photo photo)
        {
            return photo.ShouldSwapDimensions() ? photo.Height : photo.Width;
        }

        public static int GetHeight(this Photo photo)
        {
            return photo.ShouldSwapDimensions() ? photo.Width : photo.Height;
        }

        public static Orientation GetOrientation(this Photo photo)
        {
            return OrientationHelper.GetOrientation(photo.GetWidth(), photo.GetHeight());
        }

        public static float GetAspectRatio(this Photo photo)
        {
            // Height is divided by width, so 300 over 400 gives 0.75; a zero width returns 0
            // instead of dividing by zero.
            return photo.GetWidth() == 0 ? 0 : (float)photo.GetHeight() / photo.GetWidth();
        }

        public static Origin GetOrigin(Photo photo)
        {
            // DeviceCache counts as Web, while Device and any unlisted source count as Mobile.
            switch (photo.RepositorySource)
            {
                case RepositorySource.Device:
                    return Origin.Mobile;

                case RepositorySource.Facebook:
                case RepositorySource.AlrezaPhoto:
                case RepositorySource.GooglePhoto:
                case RepositorySource.TemplateAssets:
                case RepositorySource.DeviceCache:
                    return Origin.Web;

                default:
                    return Origin.Mobile;
            }
        }
    }
}
