/*
 * Explicit values 0 to 2; Device is 0 and the default.
 */
namespace Bradetec.Libraries.Common.Models
{
    public enum MediaSource
    {
        Device = 0,
        DeviceCache = 1,
        Cloud = 2
    }
}
