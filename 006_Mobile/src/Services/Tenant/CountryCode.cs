namespace Mobile.Services.Tenant
{
    /// <summary>
    /// ISO 3166 two-letter codes; the member name is sent as CountryRegion.IsoCode2.
    /// </summary>
    public enum CountryCode
    {
        US,
        CA,
        GB
    }
}
