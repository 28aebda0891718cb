// Stands in for the Android WebView renderer: a web view that comes on screen loads its page with an
// HTTP GET, raising Navigating (which may cancel) and Navigated for every hop, redirects included; the
// text of the page is what the screen shows, and its links and form buttons can be followed. No script
// engine: EvaluateJavaScriptAsync answers null.
using System;
using System.Collections.Generic;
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
        static readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds(30) };
        static readonly ConditionalWeakTable<WebView, Loaded> Pages = new ConditionalWeakTable<WebView, Loaded>();

        class Loaded
        {
            public WebViewSource Source;
            public string Requested;
            public string Url;
            public string Text;
            public int Loads;
            public List<(string Text, Action Follow)> Links = new List<(string, Action)>();
        }

        /// <summary>The text of the page the web view shows, null while it loads.</summary>
        public static string Text(WebView web) => Pages.TryGetValue(web, out var page) ? page.Text : null;

        /// <summary>The address of the page the web view shows.</summary>
        public static string Url(WebView web) => Pages.TryGetValue(web, out var page) ? page.Url : null;

        /// <summary>The links and form buttons of the page shown, each with what a tap on it does.</summary>
        public static IEnumerable<(string Text, Action Follow)> Links(WebView web) =>
            Pages.TryGetValue(web, out var page) ? page.Links.ToList() : Enumerable.Empty<(string, Action)>();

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
            if (source == null || source == page.Source && url == page.Requested)
                return;
            page.Source = source;
            page.Requested = url;
            if (source is HtmlWebViewSource content)
            {
                var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
                web.SendNavigating(navigating);
                if (navigating.Cancel)
                    return;
                Done(web, page, ++page.Loads, url, content.Html, WebNavigationResult.Success);
                return;
            }
            await Load(web, page, url, null);
        }

        /// <summary>Goes to url (posting form when given) and on through its redirects, each hop raising Navigating and Navigated.</summary>
        static async Task Load(WebView web, Loaded page, string url, HttpContent form)
        {
            var load = ++page.Loads;
            for (var hop = 0; hop < 10; hop++)
            {
                var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, page.Source, url);
                web.SendNavigating(navigating);
                if (navigating.Cancel)
                    return;
                page.Text = null;
                page.Links.Clear();
                try
                {
                    using (var response = await Http.SendAsync(new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url) { Content = form }))
                    {
                        if (page.Loads != load)
                            return;
                        var location = response.Headers.Location;
                        if ((int)response.StatusCode / 100 == 3 && location != null)
                        {
                            web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, page.Source, url, WebNavigationResult.Success));
                            url = new Uri(new Uri(url), location).ToString();
                            form = null;
                            continue;
                        }
                        Done(web, page, load, url, await response.Content.ReadAsStringAsync(), WebNavigationResult.Success);
                    }
                }
                catch (TaskCanceledException)
                {
                    Done(web, page, load, url, "(the page did not answer)", WebNavigationResult.Timeout);
                }
                catch (Exception e)
                {
                    Done(web, page, load, url, "(the page could not be loaded: " + e.Message + ")", WebNavigationResult.Failure);
                }
                return;
            }
        }

        static void Done(WebView web, Loaded page, int load, string url, string html, WebNavigationResult result)
        {
            if (page.Loads != load)
                return;
            page.Url = url;
            page.Text = Plain(html);
            foreach (Match link in Regex.Matches(html ?? string.Empty, "<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                var target = Absolute(url, link.Groups[1].Value);
                page.Links.Add((Plain(link.Groups[2].Value), () => _ = Load(web, page, target, null)));
            }
            foreach (Match form in Regex.Matches(html ?? string.Empty, "<form([^>]*)>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                // A form's button posts its fields with the values they hold.
                var action = Absolute(url, Attribute(form.Groups[1].Value, "action") ?? url);
                var fields = Regex.Matches(form.Groups[2].Value, "<input[^>]*>", RegexOptions.IgnoreCase)
                    .Select(m => new KeyValuePair<string, string>(Attribute(m.Value, "name") ?? string.Empty, Attribute(m.Value, "value") ?? string.Empty))
                    .Where(f => f.Key.Length > 0).ToList();
                foreach (Match button in Regex.Matches(form.Groups[2].Value, "<button[^>]*>(.*?)</button>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                    page.Links.Add((Plain(button.Groups[1].Value), () => _ = Load(web, page, action, new FormUrlEncodedContent(fields))));
            }
            web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, page.Source, url, result));
        }

        static string Absolute(string baseUrl, string href) => new Uri(new Uri(baseUrl), WebUtility.HtmlDecode(href)).ToString();

        static string Attribute(string tag, string name)
        {
            var match = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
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
