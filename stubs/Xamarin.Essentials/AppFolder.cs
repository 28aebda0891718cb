// Stand-in helper for Xamarin.Essentials: the folder of the running program under the local
// application data folder, where the device would keep the app's own files.
using System;
using System.IO;
using System.Reflection;

namespace Xamarin.Essentials
{
    static class AppFolder
    {
        public static string Get(string name)
        {
            var appName = Assembly.GetEntryAssembly()?.GetName().Name ?? "Mobile";
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), appName, name);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
