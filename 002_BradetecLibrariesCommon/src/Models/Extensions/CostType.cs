namespace Bradetec.Libraries.Common.Models.Extensions
{
    /// <summary>
    /// Implicit values make Sale the default of zero.
    /// </summary>
    public enum CostType
    {
        Sale,
        Regular,
        Discount,
        Promo
    }
}
