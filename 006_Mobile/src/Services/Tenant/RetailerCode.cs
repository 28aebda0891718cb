namespace Mobile.Services.Tenant
{
    /// <summary>
    /// The retailers the app serves. The member name is what travels as "Tenant" in every request.
    /// </summary>
    public enum RetailerCode
    {
        Mirefen,
        Weldenia,
        Cosus,
        Cosca,
        Cosuk,
        Picus
    }
}
