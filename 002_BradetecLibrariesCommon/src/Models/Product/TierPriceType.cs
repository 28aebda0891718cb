/*
 * Values start at 1, so an unset field holds 0, which names no member.
 */
namespace Bradetec.Libraries.Common.Models.Product
{
    public enum TierPriceType
    {
        Standard = 1,
        Block = 2,
        Standard2 = 3,
    }
}
