namespace Bradetec.Libraries.Common.Enumerations
{
    /// <summary>
    /// None is -1 so that the default zero means Remote delivery, not an unset value.
    /// </summary>
    public enum FulfillmentType
    {
        None = -1,
        Remote = 0, //Delivery
        InStore = 1, //Digital Download
        Store = 2 //Pick Up
    }
}
