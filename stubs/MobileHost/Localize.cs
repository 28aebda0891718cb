// Stands in for the Android head's ILocalize: the phone's language is this machine's (en-US when
// it has none), and SetLocale makes a culture the app's.
using System.Globalization;
using System.Threading;
using Bradetec.Libraries.Localization;

namespace MobileHost
{
    public class Localize : ILocalize
    {
        public CultureInfo GetCurrentCultureInfo()
        {
            var culture = CultureInfo.CurrentUICulture;
            return string.IsNullOrEmpty(culture.Name) ? new CultureInfo("en-US") : culture;
        }

        public void SetLocale(CultureInfo ci)
        {
            CultureInfo.DefaultThreadCurrentCulture = ci;
            CultureInfo.DefaultThreadCurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
