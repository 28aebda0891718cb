/*
 * Describes one cart line for pricing and display. Sku, quantities, Id and the base, unit, regular
 * and total prices are read-only, while the promo fields, date, preview URL, fulfillment, pricing
 * type and external id are settable. ExtraInfo returns another ICartItem tied to this one.
 */
using Bradetec.Libraries.Common.Enumerations;
using System;

namespace Bradetec.Libraries.Common.Interfaces.Cart
{
    public interface ICartItem
    {
        string Sku { get; }
        int Quantity { get; }
        int TotalQuantity { get; }
        Guid Id { get; }
        double UnitPrice { get; }
        double TotalPrice { get; }
        double BasePrice { get; }
        double PromoPrice { get; set; }
        double PromoDiscount { get; set; }
        uint PromoDiscountQuanitity { get; set; }
        string PromoName { get;set; }
        string PromoCode { get;set; }
        bool PromoPriceActive { get; }
        double RegularPrice { get; }
        bool HasExtraItems { get; }
        double Price { get; }
        DateTime Date { get; set; }
        string PreviewImageURL { get; set; }
        ICartItem ExtraInfo { get; }
        FulfillmentType FulfillmentType { get; set; }
        PricingType PricingType { get; set; }
        string ExternalId { get; set; }
        bool HasPromotion { get; }
    }
}
