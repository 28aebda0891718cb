// Stands in for the Android head's entry point (MainActivity): sets the platform up and loads
// the app for the region and environment given on the command line or in the environment.
//
//   MobileHost [REGION] [--staging|--production]
//   MOBILE_REGION (default Cosus), MOBILE_STAGING (true/false, default false)
using System;
using System.Linq;
using Xamarin.Forms;

namespace MobileHost
{
    static partial class Program
    {
        static int Main(string[] args)
        {
            var region = args.FirstOrDefault(a => !a.StartsWith("--", StringComparison.Ordinal))
                ?? Environment.GetEnvironmentVariable("MOBILE_REGION") ?? "Cosus";
            var staging = string.Equals(Environment.GetEnvironmentVariable("MOBILE_STAGING"), "true", StringComparison.OrdinalIgnoreCase);
            if (args.Contains("--staging"))
                staging = true;
            if (args.Contains("--production"))
                staging = false;

            HostPlatform.Init();
            var code = Host.Run(() =>
            {
                Application app = null;
                CreateApp(region, staging, ref app);
                return app;
            }, Console.In, Console.Out);
            // The app's own threads (the thumbnail renderer) end with the process, as on the phone.
            Environment.Exit(code);
            return code;
        }

        /// <summary>Creates the app as the Android head does (AppStart.cs).</summary>
        static partial void CreateApp(string region, bool staging, ref Application app);
    }
}
