namespace Bradetec.Libraries.Common.Models.Promo
{
    /// <summary>
    /// Specific promos for the Estore available to be added to the cart
    /// </summary>
    public enum PromoCodeType
    {
        Free = 1,
        PercentageOff = 2,
        OneUseFree = 3,
        /// <summary>
        /// BoGo and BoGoCart are separate types, as are AmountOff and Amount.
        /// </summary>
        BoGo = 4,
        Tiered = 5,
        BasketOrder = 6,
        BasketItem = 7,
        BoGoCart = 8,
        AmountOff = 9,
        Amount = 10,
        CartSubtotal = 11,
        FreeShipping = 12,
        CreditBalance = 13
    }
}
