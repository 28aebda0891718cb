using System.Text.RegularExpressions;

namespace Mobile.Helpers
{
    public static class RegexHelper
    {
        /// <summary>
        /// True when every character of the text is a 7-bit ASCII character.
        /// </summary>
        public static bool IsASCII(string text)
        {
            return text != null && Regex.IsMatch(text, @"^[\x00-\x7F]*$");
        }
    }
}
