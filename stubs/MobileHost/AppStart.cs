// Stands in for the Android head's MainActivity.OnCreate: registers the platform's own services and
// loads new App(Platform.Android, region, staging); the splash page then runs InitApp.
using Bradetec.Libraries.Common.Interfaces;
using Bradetec.Libraries.Localization;
using Mobile;
using Mobile.Interfaces;
using Xamarin.Forms;

namespace MobileHost
{
    static partial class Program
    {
        static partial void CreateApp(string region, bool staging, ref Application app)
        {
            DependencyService.Register<INativePages, NativePages>();
            DependencyService.Register<ILocalize, Localize>();
            DependencyService.Register<IDeviceMedia, DeviceMedia>();
            app = new App(Bradetec.Libraries.Common.Enumerations.Platform.Android, region, staging);
        }
    }
}
