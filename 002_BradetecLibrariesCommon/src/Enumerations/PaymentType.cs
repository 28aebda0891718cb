/*
 * Explicit values 0 to 5; an unset payment type reads as CreditCard.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum PaymentType
    {
        CreditCard = 0,
        Account = 1,
        Invoice = 2,
        AtPickup = 3,
        Phone = 4,
        Prepaid = 5
    };
}
