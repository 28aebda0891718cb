/*
 * Two implicit values; Regular is 0, so unset pricing is Regular.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum PricingType
    {
        Regular,
        Promotion
    }
}
