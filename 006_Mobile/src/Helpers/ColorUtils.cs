using System.Collections.Generic;
using Xamarin.Forms;

namespace Mobile.Helpers
{
    /// <summary>
    /// Named colours that code sets on views directly: the background of a text box with and
    /// without the focus.
    /// </summary>
    public static class ColorUtils
    {
        public static readonly IDictionary<string, Color> AppColors = new Dictionary<string, Color>
        {
            { "ColorTextBoxEnabled", Color.White },
            { "ColorTextBoxDisabledBackground", Color.FromHex("#F2F2F2") }
        };
    }
}
