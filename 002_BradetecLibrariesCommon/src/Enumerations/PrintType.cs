/*
 * Print sizes with implicit values from 0, so PrintsWallet is the default and inserting a member
 * shifts every later number.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum PrintType
    {
        PrintsWallet,
        Print5x7,
        Print4x6,
        Print4x4,
        Print5x5,
        Print6x6,
        Print8x10,
        Print12x18,
        Print16x20,
        Print6x4,
        Print8x6,
        Print9x6,
        Print10x8,
        Print12x8,
        Print11x14,
        Print20x24,
        Print24x36
    }
}
