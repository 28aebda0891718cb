namespace Bradetec.Libraries.Common.Constants
{
    /// <summary>
    /// Holds the namespace that the product repository imports; it has no members yet.
    /// </summary>
    internal static class CommonConstants
    {
    }
}
