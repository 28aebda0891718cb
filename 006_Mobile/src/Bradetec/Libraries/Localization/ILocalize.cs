using System.Globalization;

namespace Bradetec.Libraries.Localization
{
    /// <summary>
    /// The platform's culture: each platform head registers one with the DependencyService.
    /// </summary>
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
