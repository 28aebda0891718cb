/*
 * Lists three shipping speeds as explicitly numbered values.
 */
namespace Bradetec.Libraries.ShippingServices.Models
{
    public enum ShippingOptionType
    {
        /// <summary>
        /// Numbering starts at 1, so default(ShippingOptionType) is 0 and matches no named member.
        /// </summary>
        Standard = 1,
        TwoDay = 2,
        Overnight = 3
    }
}
