/*
 * Holds the five localized sort-option titles in display order, read once from AppResources when
 * the class is first used.
 */
namespace Mobile.Models.FilterSelection_testdata_
{
    public static class SortingOptions
    {
        #region SortingTitleOptions
        public static string[] SortingTitle = new string[]{Localization.Resx.AppResources.SortOptionOne, Localization.Resx.AppResources.SortOptionTwo, Localization.Resx.AppResources.SortOptionThree,
                                            Localization.Resx.AppResources.SortOptionFour, Localization.Resx.AppResources.SortOptionFive};
        #endregion

    }
}
