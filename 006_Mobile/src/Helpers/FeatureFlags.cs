namespace Mobile.Helpers
{
    /// <summary>
    /// Features the tenant's configuration turns on.
    /// </summary>
    public static class FeatureFlags
    {
        public static bool IsOrderCancellationEnable => Settings.IsOrderCancellationEnabled;
    }
}
