namespace Bradetec.Libraries.Localization
{
    /// <summary>
    /// Texts shared with the lab order format; named by the order upload, which reads none yet.
    /// </summary>
    public static class JalvibexStrings
    {
    }
}
