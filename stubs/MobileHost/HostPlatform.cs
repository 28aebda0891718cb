// Stands in for the Xamarin.Forms Android platform (Forms.Init): the platform services (UI thread,
// timers, named sizes, native sizes, hashes, user store), the device info of a phone screen, the
// animation ticker and the system styles.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Interfaces;
using Bradetec.Libraries.Localization;
using Mobile.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace MobileHost
{
    public static class HostPlatform
    {
        static readonly object InitLock = new object();

        /// <summary>The phone screen in layout units (one pixel per unit).</summary>
        public static readonly Size ScreenSize = new Size(360, 640);

        /// <summary>The UI thread every page runs on.</summary>
        public static UiThread Ui { get; private set; }

        /// <summary>Called by QuitApplication (Application.Quit).</summary>
        public static event EventHandler QuitRequested;

        /// <summary>Called by OpenUriAction: the phone would open the browser.</summary>
        public static event EventHandler<Uri> UriOpened;

        /// <summary>
        /// Sets Xamarin.Forms up as the Android platform's Forms.Init does and registers the head's
        /// own services (INativePages, ILocalize, IDeviceMedia). Safe to call more than once.
        /// </summary>
        public static void Init()
        {
            lock (InitLock)
            {
                if (Ui != null)
                    return;
                Ui = new UiThread();
                // DependencyService looks only in loaded assemblies; Xamarin.Forms.Xaml holds the
                // resource loader that style sheets and XAML resources are read with.
                Assembly.Load("Xamarin.Forms.Xaml");
                Device.PlatformServices = new HostPlatformServices();
                Device.Info = new HostDeviceInfo();
                // The idiom and flow direction are fixed here, where Android takes the idiom from
                // the screen's smallest width and the direction from the device's layout
                // direction.
                Device.SetIdiom(TargetIdiom.Phone);
                Device.SetFlowDirection(FlowDirection.LeftToRight);
                Ticker.SetDefault(new HostTicker());
                DependencyService.Register<ISystemResourcesProvider, HostResourcesProvider>();
                // Only exported fonts are registered; Android's Forms.Init also registers the
                // renderer, cell and image source handler attributes, so no custom renderers are
                // found here.
                Registrar.RegisterAll(new[] { typeof(ExportFontAttribute) });
                DependencyService.Register<INativePages, NativePages>();
                DependencyService.Register<ILocalize, Localize>();
                DependencyService.Register<IDeviceMedia, DeviceMedia>();
            }
        }

        internal static void RequestQuit() => QuitRequested?.Invoke(null, EventArgs.Empty);

        internal static void OpenUri(Uri uri) => UriOpened?.Invoke(null, uri);

        /// <summary>Android's named font sizes on a phone.</summary>
        internal static double NamedSize(NamedSize size)
        {
            switch (size)
            {
                case Xamarin.Forms.NamedSize.Micro: return 10;
                case Xamarin.Forms.NamedSize.Small: return 14;
                case Xamarin.Forms.NamedSize.Medium: return 17;
                case Xamarin.Forms.NamedSize.Large: return 22;
                case Xamarin.Forms.NamedSize.Body: return 16;
                case Xamarin.Forms.NamedSize.Header: return 96;
                case Xamarin.Forms.NamedSize.Title: return 24;
                case Xamarin.Forms.NamedSize.Subtitle: return 16;
                case Xamarin.Forms.NamedSize.Caption: return 12;
                default: return 14;
            }
        }
    }

    class HostPlatformServices : IPlatformServices
    {
        static readonly HttpClient Http = new HttpClient();

        public bool IsInvokeRequired => !HostPlatform.Ui.IsCurrent;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always light, where Android follows the device's night mode setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => HostPlatform.Ui.Post(action);

        public Ticker CreateTicker() => new HostTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            var hash = MD5.HashData(Encoding.UTF8.GetBytes(input));
            var text = new StringBuilder(hash.Length * 2);
            foreach (var b in hash)
                text.Append(b.ToString("x2"));
            return text.ToString();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => HostPlatform.NamedSize(size);

        /// <summary>
        /// Every name gives Color.Default, where Android's platform services return its system
        /// colors for the names they know.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await Http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
                return null;
            return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new HostUserStore();

        /// <summary>
        /// Only UriOpened is raised and nothing opens, where Android starts an activity to view the
        /// address.
        /// </summary>
        public void OpenUriAction(Uri uri) => HostPlatform.OpenUri(uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => HostPlatform.Ui.StartTimer(interval, callback);

        public void QuitApplication() => HostPlatform.RequestQuit();

        /// <summary>
        /// What a native control would measure: text at about half its font size per character, one
        /// line per 1.3 font sizes, wrapped to the width it is given.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            string text = null;
            double fontSize = 14, padWidth = 0, minHeight = 0, minWidth = 0;
            switch (view)
            {
                case Label label:
                    text = label.FormattedText?.ToString() ?? label.Text;
                    fontSize = label.FontSize;
                    break;
                case Button button:
                    text = button.Text;
                    fontSize = button.FontSize;
                    padWidth = 32;
                    minHeight = 48;
                    minWidth = 88;
                    break;
                case Entry entry:
                    text = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
                    fontSize = entry.FontSize;
                    padWidth = 16;
                    minHeight = 48;
                    minWidth = 120;
                    break;
                case Editor editor:
                    text = editor.Text;
                    fontSize = editor.FontSize;
                    minHeight = 96;
                    minWidth = 120;
                    break;
                case ActivityIndicator _:
                case Switch _:
                case CheckBox _:
                    return new SizeRequest(new Size(48, 48));
                case Image _:
                case ImageButton _:
                    return new SizeRequest(new Size(64, 64), new Size(16, 16));
                default:
                    // Any other view gets a fixed 100 by 40, narrower only when the width
                    // constraint is, where Android measures its native control.
                    return new SizeRequest(new Size(Math.Min(100, widthConstraint), 40));
            }
            if (fontSize <= 0)
                fontSize = 14;
            var chars = (text ?? string.Empty).Length;
            var charWidth = fontSize * 0.5;
            var maxWidth = double.IsInfinity(widthConstraint) ? HostPlatform.ScreenSize.Width : widthConstraint;
            var width = Math.Max(minWidth, Math.Min(maxWidth, chars * charWidth + padWidth));
            var perLine = Math.Max(1, (int)((width - padWidth) / charWidth));
            var lines = Math.Max(1, (chars + perLine - 1) / perLine);
            var height = Math.Max(minHeight, lines * fontSize * 1.3);
            return new SizeRequest(new Size(width, height), new Size(Math.Min(width, minWidth), Math.Min(height, fontSize * 1.3)));
        }
    }

    class HostDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => HostPlatform.ScreenSize;

        public override Size ScaledScreenSize => HostPlatform.ScreenSize;

        /// <summary>
        /// A factor of one makes pixels and layout units the same, where Android takes it from the
        /// display density.
        /// </summary>
        public override double ScalingFactor => 1;
    }

    /// <summary>The animation clock: while animations run it signals them every 16 ms on the UI thread.</summary>
    class HostTicker : Ticker
    {
        Timer _timer;

        internal static volatile bool Running;

        protected override void EnableTimer()
        {
            Running = true;
            _timer?.Dispose();
            _timer = new Timer(_ => HostPlatform.Ui.Post(() => SendSignals()), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            Running = false;
            _timer?.Dispose();
            _timer = null;
        }
    }

    /// <summary>The Device.Styles the platform supplies (ListItem, Title, Body... text styles).</summary>
    class HostResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.TitleStyleKey] = LabelStyle(NamedSize.Title);
            resources[Device.Styles.SubtitleStyleKey] = LabelStyle(NamedSize.Subtitle);
            resources[Device.Styles.BodyStyleKey] = LabelStyle(NamedSize.Body);
            resources[Device.Styles.CaptionStyleKey] = LabelStyle(NamedSize.Caption);
            resources[Device.Styles.ListItemTextStyleKey] = LabelStyle(NamedSize.Medium);
            resources[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(NamedSize.Small);
            return resources;
        }

        static Style LabelStyle(NamedSize size) =>
            new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = HostPlatform.NamedSize(size) } } };
    }

    /// <summary>The application's private store: a folder under the local application data of this user.</summary>
    class HostUserStore : IIsolatedStorageFile
    {
        static readonly string Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "MobileHost", "IsolatedStorage");

        static string Full(string path) => Path.Combine(Root, path.TrimStart('/', '\\'));

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            var full = Full(path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            // The parent folder is made first, so opening a file in a folder that does not exist
            // succeeds here, where IsolatedStorageFile throws.
            return Task.FromResult<Stream>(new FileStream(full, mode, access, share));
        }
    }
}
