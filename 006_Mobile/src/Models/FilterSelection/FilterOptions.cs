/*
 * Static lookup tables for filter choices, keyed by localized display label and mapped to the
 * numeric value each filter uses.
 */
using System.Collections.Generic;


namespace Mobile.Models.FilterSelection
{
    public static class FilterOptions
    {

        #region Orientation Options
        /// <summary>
        /// Labels are read once when the class is initialized, so a later culture change does not
        /// update the keys, and two identical labels would make initialization throw.
        /// </summary>
        public static IDictionary<string, int> CardOrientation = new Dictionary<string, int>
        {
            { Localization.Resx.AppResources.Landscape, 0 },
            { Localization.Resx.AppResources.Portrait, 1 },
        };
        #endregion
        #region Number Of Photos
        /// <summary>
        /// For example, the NumPhotosFourPlus label maps to 4.
        /// </summary>
        public static IDictionary<string, int> NumberOfPhotos = new Dictionary<string, int>
        {
            { Localization.Resx.AppResources.NumPhotosFourPlus, 4 },
            { Localization.Resx.AppResources.NumPhotosThree, 3 },
            { Localization.Resx.AppResources.NumPhotosTwo, 2 },
            { Localization.Resx.AppResources.NumPhotosOne, 1 },
            { Localization.Resx.AppResources.NumPhotosNone, 0 },
        };
        #endregion
        #region ColorTheme Options
        public static IDictionary<string, List<string>> ThemeColor = new Dictionary<string, List<string>>
        { };
        #endregion
    }
}
