/*
 * Explicit values 0 to 2; Full is 0 and the default.
 */
namespace Bradetec.Libraries.Common.Models
{
    public enum MediaSize
    {
        Full = 0,
        Screen = 1,
        Thumb = 2
    }
}
