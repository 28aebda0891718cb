namespace Bradetec.Libraries.Common.Enumerations
{
    /// <summary>
    /// Platform the cart originated from
    /// </summary>
    public enum Platform
    {
        /// <summary>
        /// Unknown is zero so a cart with no platform set reads as Unknown.
        /// </summary>
        Unknown = 0,
        Windows = 1,
        iOS = 2,
        Android = 3
    };
}
