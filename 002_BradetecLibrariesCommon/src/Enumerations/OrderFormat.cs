/*
 * Explicit values make Unknown 0, so an unset format reads as Unknown.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum OrderFormat
    {
        Unknown = 0,
        Json = 1,
        Xml = 2
    }
}
