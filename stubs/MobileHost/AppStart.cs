// Stands in for the Android head's MainActivity.OnCreate: LoadApplication(new App(Platform.Android,
// region, staging)); the splash page then runs InitApp.
using Mobile;
using Xamarin.Forms;

namespace MobileHost
{
    static partial class Program
    {
        static partial void CreateApp(string region, bool staging, ref Application app)
        {
            app = new App(Bradetec.Libraries.Common.Enumerations.Platform.Android, region, staging);
        }
    }
}
