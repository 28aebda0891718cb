namespace Mobile.Enumerations
{
    /// <summary>
    /// What the shopper does about items the chosen store cannot make: take them out of the cart
    /// or pick another store.
    /// </summary>
    public enum ProductFulfillmentOption
    {
        None,
        RemoveFromCart,
        SwitchWarehouse
    }
}
