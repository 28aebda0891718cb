// Stands in for the Android head's activity: it loads the application, shows its pages (appearing
// and disappearing as they come and go, laid out on the phone screen), shows their alerts and action
// sheets, moves the input focus, passes the back button on, and runs the text screen's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MobileHost
{
    public static class Host
    {
        public const string Help = "commands: show | tap TEXT | type FIELD TEXT | pick N | swipe left|right | back | menu | quit";

        static readonly List<Page> Shown = new List<Page>();
        static volatile bool _quit;
        static VisualElement _focused;

        /// <summary>The alerts and action sheets (AlertArguments, ActionSheetArguments) open over the app, newest last.</summary>
        public static readonly List<object> Dialogs = new List<object>();

        /// <summary>
        /// How long the app must stay quiet before the screen is printed, a user's pace between two
        /// steps (the app checks a field 700 ms after its last change); at most SettleTimeout is waited.
        /// </summary>
        public static TimeSpan Quiet = TimeSpan.FromMilliseconds(int.TryParse(Environment.GetEnvironmentVariable("MOBILEHOST_QUIET_MS"), out var ms) ? ms : 1000);

        public static TimeSpan SettleTimeout = TimeSpan.FromSeconds(60);

        /// <summary>Ends the program after the current command (INativePages.CloseApp, Application.Quit).</summary>
        public static void Quit() => _quit = true;

        /// <summary>
        /// Loads the application made by createApp on the UI thread, prints its screen whenever it has
        /// settled and runs the commands read from input until quit or the end of input.
        /// </summary>
        public static int Run(Func<Application> createApp, TextReader input, TextWriter output)
        {
            HostPlatform.Init();
            var ui = HostPlatform.Ui;
            HostPlatform.QuitRequested += (s, e) => Quit();
            HostPlatform.UriOpened += (s, uri) => output.WriteLine("(the phone would open " + uri + " in the browser)");
            ui.Unhandled += e =>
            {
                output.WriteLine("! " + e.GetType().Name + ": " + e.Message);
                Console.Error.WriteLine(e);
            };
            ui.AfterWork += ShowPages;
            MessagingCenter.Subscribe<Page, AlertArguments>(Dialogs, Page.AlertSignalName, (page, alert) => ui.Post(() => Dialogs.Add(alert)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Dialogs, Page.ActionSheetSignalName, (page, sheet) => ui.Post(() => Dialogs.Add(sheet)));

            Application app = null;
            try
            {
                ui.Invoke(() =>
                {
                    app = createApp();
                    if (app == null)
                        return;
                    app.SendStart();
                    ShowPages();
                });
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            if (app == null)
            {
                output.WriteLine("(the application did not start)");
                return 1;
            }

            var screen = new Screen();
            Print(screen, output);
            while (!_quit)
            {
                output.Write("> ");
                output.Flush();
                var line = input.ReadLine();
                if (line == null)
                    break;
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal))
                    continue;
                if (input != Console.In || Console.IsInputRedirected)
                    output.WriteLine(line);
                string answer = null;
                try
                {
                    answer = ui.Invoke(() => Command(screen, line));
                }
                catch (Exception e)
                {
                    answer = "! " + e.GetType().Name + ": " + e.Message;
                    Console.Error.WriteLine(e);
                }
                if (answer != null)
                    output.WriteLine(answer);
                if (_quit)
                    break;
                Print(screen, output);
            }
            if (_quit)
                output.WriteLine("(the app closed)");
            ui.Invoke(() => app.SendSleep());
            return 0;
        }

        static void Print(Screen screen, TextWriter output)
        {
            HostPlatform.Ui.WaitSettled(Quiet, SettleTimeout);
            if (_quit)
                return;
            HostPlatform.Ui.Invoke(screen.Read);
            // Cells that came on screen have raised ItemAppearing: the page is read again once
            // what their handlers set going has settled.
            for (var i = 0; i < 3 && screen.CellsAppeared; i++)
            {
                HostPlatform.Ui.WaitSettled(Quiet, SettleTimeout);
                HostPlatform.Ui.Invoke(screen.Read);
            }
            output.WriteLine(screen.Text);
        }

        /// <summary>Runs one command on the UI thread; returns a message, or null when the screen says it all.</summary>
        static string Command(Screen screen, string line)
        {
            var space = line.IndexOf(' ');
            var verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            var rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            switch (verb)
            {
                case "show":
                    return null;
                case "quit":
                    Quit();
                    return null;
                case "tap":
                    screen.Read();
                    return rest.Length > 0 && screen.Tap(Unquote(rest)) ? null : "(nothing to tap: " + rest + ")";
                case "pick":
                    screen.Read();
                    return int.TryParse(rest, out var number) && screen.Pick(number) ? null : "(no item " + rest + ")";
                case "type":
                    var (field, text) = SplitField(rest);
                    screen.Read();
                    return field != null && screen.Type(field, text) ? null : "(no field " + field + ")";
                case "swipe":
                    screen.Read();
                    return screen.Swipe(rest) ? null : "(nothing to swipe " + rest + ")";
                case "menu":
                    var menu = Screen.Menu();
                    if (menu == null)
                        return "(no side menu here)";
                    menu.IsPresented = true;
                    return null;
                case "back":
                    return Back() ? null : "(at the first page: back would leave the app)";
                default:
                    return Help;
            }
        }

        /// <summary>The back button: the open alert or action sheet (cancelled), the top popup, then the top modal page, then the open side menu, then the main page's own handling.</summary>
        static bool Back()
        {
            var dialog = Dialogs.LastOrDefault();
            if (dialog != null)
            {
                Dialogs.Remove(dialog);
                if (dialog is AlertArguments alert)
                    alert.SetResult(false);
                else
                    ((ActionSheetArguments)dialog).SetResult(((ActionSheetArguments)dialog).Cancel);
                return true;
            }
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
            {
                if (!popup.SendBackButtonPressed())
                    PopupNavigation.Instance.RemovePageAsync(popup);
                return true;
            }
            var main = Application.Current.MainPage;
            var modal = main.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                    main.Navigation.PopModalAsync();
                return true;
            }
            var menu = Screen.Menu();
            if (menu != null && menu.IsPresented)
            {
                // The drawer closes before anything else handles the back button.
                menu.IsPresented = false;
                return true;
            }
            return main.SendBackButtonPressed();
        }

        static readonly HashSet<Page> Attached = new HashSet<Page>();

        /// <summary>What giving a page and its views native controls does: they become platform-enabled and can take focus, and so do views added later.</summary>
        static void Attach(Page page)
        {
            page.IsPlatformEnabled = true;
            foreach (var visual in page.Descendants().OfType<VisualElement>())
                Enable(visual);
            if (Attached.Add(page))
                page.DescendantAdded += (s, e) =>
                {
                    if (e.Element is VisualElement visual)
                        Enable(visual);
                };
        }

        static void Enable(VisualElement visual)
        {
            if (!visual.IsPlatformEnabled)
                visual.FocusChangeRequested += (s, e) =>
                {
                    SetFocus(visual, e.Focus);
                    e.Result = true;
                };
            visual.IsPlatformEnabled = true;
        }

        /// <summary>Gives element the input focus (the one focused before loses it) or takes it away, raising Focused and Unfocused.</summary>
        public static void SetFocus(VisualElement element, bool focus)
        {
            if (focus && _focused != null && _focused != element)
                SetFocus(_focused, false);
            _focused = focus ? element : _focused == element ? null : _focused;
            ((IVisualElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, focus);
        }

        static string Unquote(string s) => s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"' ? s.Substring(1, s.Length - 2) : s;

        /// <summary>FIELD is one word or "quoted words"; the rest is the text.</summary>
        static (string Field, string Text) SplitField(string rest)
        {
            if (rest.Length == 0)
                return (null, null);
            if (rest[0] == '"')
            {
                var close = rest.IndexOf('"', 1);
                if (close < 0)
                    return (rest.Substring(1), string.Empty);
                return (rest.Substring(1, close - 1), Unquote(rest.Substring(close + 1).Trim()));
            }
            var space = rest.IndexOf(' ');
            return space < 0 ? (rest, string.Empty) : (rest.Substring(0, space), Unquote(rest.Substring(space + 1).Trim()));
        }

        /// <summary>
        /// The platform's part after every UI action: pages that left the screen disappear, pages that
        /// came onto it are laid out on the screen and appear (popups stay over the page under them).
        /// </summary>
        static void ShowPages()
        {
            var app = Application.Current;
            if (app?.MainPage == null)
                return;
            var now = Screen.Chain(app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage)
                .Concat(PopupNavigation.Instance.PopupStack).ToList();
            var gone = Shown.Where(p => !now.Contains(p)).Reverse().ToList();
            var come = now.Where(p => !Shown.Contains(p)).ToList();
            foreach (var web in now.SelectMany(p => p.Descendants()).OfType<WebView>())
                WebPages.Show(web);
            if (gone.Count == 0 && come.Count == 0)
                return;
            Shown.Clear();
            Shown.AddRange(now);
            foreach (var page in gone)
                page.SendDisappearing();
            foreach (var page in come)
            {
                Attach(page);
                page.Layout(new Rectangle(Point.Zero, HostPlatform.ScreenSize));
                page.SendAppearing();
            }
            foreach (var web in come.SelectMany(p => p.Descendants()).OfType<WebView>())
                WebPages.Show(web);
        }
    }
}
