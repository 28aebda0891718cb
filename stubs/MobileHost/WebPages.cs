// Stands in for the Android WebView renderer: a web view that comes on screen loads its page with an
// HTTP GET, raising the Navigating and Navigated events its page waits for; the text of the page is
// what the screen shows. No script engine: EvaluateJavaScriptAsync answers null.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MobileHost
{
    static class WebPages
    {
        static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        static readonly ConditionalWeakTable<WebView, Loaded> Pages = new ConditionalWeakTable<WebView, Loaded>();

        class Loaded
        {
            public WebViewSource Source;
            public string Url;
            public string Text;
        }

        /// <summary>The text of the page the web view shows, null while it loads.</summary>
        public static string Text(WebView web) => Pages.TryGetValue(web, out var page) ? page.Text : null;

        /// <summary>Loads the web view's source when it is new.</summary>
        public static async void Show(WebView web)
        {
            if (!Pages.TryGetValue(web, out var page))
            {
                page = new Loaded();
                Pages.Add(web, page);
                web.EvaluateJavaScriptRequested += script => Task.FromResult<string>(null);
            }
            var source = web.Source;
            var url = (source as UrlWebViewSource)?.Url ?? (source is HtmlWebViewSource html ? html.BaseUrl ?? "about:blank" : null);
            if (source == null || source == page.Source && url == page.Url)
                return;
            page.Source = source;
            page.Url = url;
            page.Text = null;
            var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
            web.SendNavigating(navigating);
            if (navigating.Cancel)
                return;
            string text;
            var result = WebNavigationResult.Success;
            try
            {
                text = source is HtmlWebViewSource content ? content.Html : await Http.GetStringAsync(url);
            }
            catch (TaskCanceledException)
            {
                text = "(the page did not answer)";
                result = WebNavigationResult.Timeout;
            }
            catch (Exception e)
            {
                text = "(the page could not be loaded: " + e.Message + ")";
                result = WebNavigationResult.Failure;
            }
            if (page.Source != source)
                return;
            page.Text = Plain(text);
            web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, result));
        }

        /// <summary>The visible text of an HTML page, one line per block.</summary>
        static string Plain(string html)
        {
            html = Regex.Replace(html ?? string.Empty, "<(script|style|head)[^>]*>.*?</\\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<(br|/p|/h[1-6]|/li|/div|/tr|/title|/label|/button|/option)[^>]*>", "\n", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<[^>]+>", " ");
            var lines = WebUtility.HtmlDecode(html).Split('\n').Select(l => Regex.Replace(l, "\\s+", " ").Trim()).Where(l => l.Length > 0);
            return string.Join("\n", lines);
        }
    }
}
