// Stand-in for Xamarin.Essentials.VersionTracking: the version and build of the running program
// (its entry assembly), as the device reads them from the installed package.
using System;
using System.Reflection;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        static Version Version => Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0, 0, 0);

        public static string CurrentVersion => $"{Version.Major}.{Version.Minor}.{Math.Max(Version.Build, 0)}";

        public static string CurrentBuild => Math.Max(Version.Revision, 0).ToString();
    }
}
