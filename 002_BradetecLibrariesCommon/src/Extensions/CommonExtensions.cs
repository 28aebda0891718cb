namespace Bradetec.Libraries.Common.Extensions
{
    /// <summary>
    /// Holds the namespace that the cart repositories import; it has no members yet.
    /// </summary>
    internal static class CommonExtensions
    {
    }
}
