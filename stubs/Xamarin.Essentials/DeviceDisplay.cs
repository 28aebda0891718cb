// Stand-in for Xamarin.Essentials.DeviceDisplay: the host's text screen has one pixel per layout
// unit.
namespace Xamarin.Essentials
{
    public readonly struct DisplayInfo
    {
        public DisplayInfo(double density) => Density = density;

        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1);
    }
}
