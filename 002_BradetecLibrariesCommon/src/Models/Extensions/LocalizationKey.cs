/*
 * Localization keys with implicit values from 0 in declaration order, so any code storing the
 * number sees later keys shift when one is inserted. Entries cover product text, option labels,
 * cart titles, and flags such as SkipProductOptions and HideThemeIndexLabel.
 */
namespace Bradetec.Libraries.Common.Models.Extensions
{
    public enum LocalizationKey
    {
        ShortDescription,
        Description,
        Border,
        BorderWhite,
        BorderBorderless,
        Surfacetype,
        SurfacetypeGlossy,
        SurfacetypeLustre,
        SurfacetypeMatte,
        ImageWraps,
        Full,
        White,
        Black,
        Operation,
        DisplayType,
        MultiPage,
        CartSectionType,
        SavedProjects,
        SupportsTheme,
        TitleCartHeader,
        ViewProjectsTitle,
        CreateNewTitle,
        SkipProductOptions,
        SkipExpandedThemeView,
        SkipEnvelopeView,
        HideThemeIndexLabel,
        StartingPrice,
        CartSummaryTitle,
        CartSummaryAdditionalTitle
    }
}
