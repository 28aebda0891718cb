/*
 * Declares a one-member enum whose only value, Print, is 0.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum DigitalOrderType
    {
        Print
    }
}
