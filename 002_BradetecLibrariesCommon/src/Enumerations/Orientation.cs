/*
 * Explicit values 0 to 3; unset orientation reads as Unknown, never Landscape.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum Orientation
    {
        Unknown = 0,
        Landscape = 1,
        Portrait = 2,
        Square = 3
    }
}
