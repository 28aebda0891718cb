namespace Bradetec.Libraries.Common.Enumerations
{
    /// <summary>
    /// Whether an order is delivered to the customer or picked up at a store.
    /// </summary>
    public enum DeliveryType
    {
        Delivery,
        Pickup
    }
}
