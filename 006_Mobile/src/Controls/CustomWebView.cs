using Xamarin.Forms;

namespace Mobile.Controls
{
    /// <summary>
    /// WebView of the help, terms and privacy pages.
    /// </summary>
    public class CustomWebView : WebView
    {
    }
}
