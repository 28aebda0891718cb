namespace Bradetec.Libraries.Common.Models.Content
{
    /// <summary>
    /// One colour variant of a theme.
    /// </summary>
    public class ThemeOptions
    {
        public string[] CoverImages { get; set; } = new string[0];
        public string ThemeColor { get; set; }
        public string[] AvailableFontColors { get; set; } = new string[0];
        public bool DarkColoredTheme { get; set; }
    }
}
