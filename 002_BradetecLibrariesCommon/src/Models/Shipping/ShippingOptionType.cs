namespace Bradetec.Libraries.Common.Models.Shipping
{
    /// <summary>
    /// Types of shipping options available
    /// </summary>
    public enum ShippingOptionType
    {
        Standard = 1,
        TwoDay = 2,
        Overnight = 3
    };
}
