/*
 * Two implicit values, Min 0 and Max 1; Min is the default.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum FulfillmentDateType
    {
        Min,
        Max
    }
}
