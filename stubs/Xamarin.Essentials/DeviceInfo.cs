// Stand-in for Xamarin.Essentials.DeviceInfo and DevicePlatform: this machine described as the
// Android device that the phone host plays.
using System;
using System.Runtime.InteropServices;

namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform
    {
        readonly string _name;

        DevicePlatform(string name) => _name = name;

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public override string ToString() => _name ?? string.Empty;
    }

    public static class DeviceInfo
    {
        public static string Model => RuntimeInformation.OSDescription;

        public static string Manufacturer => "Unknown";

        public static string Name => Environment.MachineName;

        public static Version Version => Environment.OSVersion.Version;

        public static DevicePlatform Platform => DevicePlatform.Android;
    }
}
