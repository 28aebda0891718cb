/*
 * Drives the phone app's view models and views in-process against one shared App, built once by
 * MobileApp.Start. Before the App is built, Xamarin.Forms is given the test platform services,
 * device info and dependency services declared at the end of the file. Theme tests fill a page
 * model with four fixed themes, so each sort and filter result can be checked as an order of
 * names. Cart tests share the container's ICartService, so each one clears the cart before it
 * starts and again when it ends. A module initializer gives the run an empty data folder before
 * any test code executes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Localization;
using Bradetec.Libraries.TemplateRender;
using Mobile;
using Mobile.Enumerations.MultiSurfaceBuilderEnums;
using Mobile.Models;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.Tenant;
using Mobile.ViewModels;
using Mobile.ViewModels.GreetingCardsExtendedView;
using Mobile.Views;
using Mobile.Views.SubViews;
using MvvmHelpers;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// The phone app's view models as its pages use them: theme sorting and filtering, the cart's
    /// quantities and totals, the editor's cart item, the theme preview's surfaces and colours, and
    /// the envelope form.
    /// </summary>
    [Collection(MobileApp.Name)]
    public class MobileViewModelTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so every test reaches Start, but the Lazy
        /// inside it builds the App only the first time.
        /// </summary>
        public MobileViewModelTests()
        {
            MobileApp.Start();
        }

        /// <summary>
        /// The name serves as both Id and Name, and DateAdded is today minus daysOld. The theme has
        /// one white type whose only cover image is named after the theme.
        /// </summary>
        static Theme NewTheme(string name, int orientation, int photos, int daysOld, int popularity) => new Theme
        {
            Id = name,
            Name = name,
            Orientation = orientation,
            NumberOfPhotos = photos,
            DateAdded = DateTime.Today.AddDays(-daysOld),
            PopularityIndex = popularity,
            Types = new[] { new ThemeOptions { ThemeColor = "#FFFFFF", CoverImages = new[] { name + ".png" } } }
        };

        /// <summary>
        /// Every field differs between the four themes, so each sort key gives its own order. For
        /// example, daysOld 5, 10, 20, 30 orders newest first as Dogwood, Aspen, Cedar, Birch.
        /// </summary>
        static readonly Theme[] Themes =
        {
            NewTheme("Birch", 2, 2, 30, 3),
            NewTheme("Aspen", 1, 1, 10, 1),
            NewTheme("Cedar", 2, 4, 20, 2),
            NewTheme("Dogwood", 2, 1, 5, 4)
        };

        /// <summary>
        /// Both collections are emptied and refilled with the same four themes, so the test
        /// controls every theme. ContentThemes is the list that the asserts read.
        /// </summary>
        static ProductThemePageViewModel ThemePage()
        {
            var vm = new ProductThemePageViewModel(new TestNavigation(), new TestLoadingPage(), "Card", 1, 1);
            vm.ContentThemes.Clear();
            vm.ContentThemesSearching.Clear();
            vm.ContentThemes.AddRange(Themes);
            vm.ContentThemesSearching.AddRange(Themes);
            return vm;
        }

        [Theory]
        [InlineData(SortingOptionEnum.AtoZ, "Aspen,Birch,Cedar,Dogwood")]
        [InlineData(SortingOptionEnum.ZtoA, "Dogwood,Cedar,Birch,Aspen")]
        [InlineData(SortingOptionEnum.NewtoOld, "Dogwood,Aspen,Cedar,Birch")]
        [InlineData(SortingOptionEnum.OldtoNew, "Birch,Cedar,Aspen,Dogwood")]
        [InlineData(SortingOptionEnum.MostPopular, "Aspen,Cedar,Birch,Dogwood")]
        public void ThemesAreSortedByTheChosenOption(SortingOptionEnum option, string expected)
        {
            var vm = ThemePage();
            var sort = new SortingThemeControl { BindingContext = vm };
            // The rows are taken in the order the control lays them out, and option's numeric
            // value is used as an index into them.
            var rows = sort.FindByName<StackLayout>("SortThemeControlPage").Children.OfType<Mobile.Controls.ExpandableListElement>().ToList();
            // other is the row after the chosen one, wrapping round: with n rows, index i gives
            // (i+1) mod n. It therefore differs from the chosen row whenever there is more than
            // one row.
            var other = rows[((int)option + 1) % rows.Count];
            // Each sort opens the options, taps the given rows in order, then clicks the named
            // button. So tapping the same row twice toggles it back off.
            void Sort(string button, params View[] tapped)
            {
                vm.OpenSortingOptionsCommand.Execute(null);
                foreach (var row in tapped)
                    MobileJobTests.Tap(row);
                sort.FindByName<Button>(button).SendClicked();
            }

            // The only sort that should take effect; the three calls after it must leave this
            // order in place.
            Sort("ThemeSortContinue", rows[(int)option]);
            // A later sort that was cancelled, then one whose option was tapped again to untick it,
            // leave the list as the grid shows it, and so does a Continue with no option chosen.
            Sort("ThemeSortCancel", other);
            // Continue with no row tapped.
            Sort("ThemeSortContinue");
            Sort("ThemeSortContinue", other, other);

            // The names are joined in display order so the whole order is compared in one string.
            Assert.Equal(expected, string.Join(",", vm.ContentThemes.Select(t => t.Name)));
        }

        [Fact]
        public void ThemeFiltersMatchAnyOptionOfAGroupAndEveryGroup()
        {
            var vm = ThemePage();
            // The options come from a fresh filter control and are handed straight to the continue
            // command, so the control's own UI is not involved.
            var filters = new FilterThemeControl().Filters;
            foreach (var filter in filters)
            {
                // Aspen, with Orientation 1 and one photo, is absent from the expected result,
                // while Birch and Dogwood (Orientation 2, one or two photos) are in it. So the
                // orientation option with Value 1 does not select Orientation 1.
                filter.isSelected = (filter.ContentThemePropertyType == FilterSelect.Orientation && filter.Value == 1)
                    || (filter.ContentThemePropertyType == FilterSelect.NumberOfPhotos && (filter.Value == 1 || filter.Value == 2));
            }

            // After a sort that was cancelled.
            vm.ThemeSortViewCancelTapped.Execute(null);
            // A plain StackLayout is passed as the command's parameter.
            vm.OpenFilteringOptionsCommand.Execute(new StackLayout());
            vm.ThemeFilterViewContinueTappedCommand.Execute(filters);

            // Options within a group are ORed and the groups are ANDed. Cedar has Orientation 2
            // but four photos, so it drops out.
            Assert.Equal(new[] { "Birch", "Dogwood" }, vm.ContentThemes.Select(t => t.Name));
            // A filter that has been applied shows the filter holder.
            Assert.True(vm.IsFilterHolderVisible);
        }

        /// <summary>
        /// The unit price is 0.5, and steps start at 25 and rise by 25. The quantity argument is
        /// copied into MinQTY, RelativeQuantity and PreviousQuantity, the last as text.
        /// </summary>
        static MobilePrint Card(int quantity) => new MobilePrint
        {
            Product = new Product
            {
                Id = "7",
                Sku = "CARD5X7",
                Type = new ProductType { Id = 7, Name = "Card" },
                Pricings = new List<Pricing> { new Pricing { Price = 0.5 } }
            },
            ThemeMinQTY = 25,
            StepQuantity = 25,
            MinQTY = quantity,
            RelativeQuantity = quantity,
            PreviousQuantity = quantity.ToString()
        };

        [Fact]
        public async Task QuantityPopupOffersStepsFromTheMinimumAndAppliesTheChosenOne()
        {
            // The cart service is shared by every test in the run, so it is cleared first.
            var cartService = App.Container.GetInstance<ICartService>();
            await cartService.Clear();
            var print = Card(25);
            await cartService.AddToCart(print);
            var vm = new QuantityPopupPageViewModel(new TestNavigation(), print);
            // What the toolbar's count follows.
            var countChanges = 0;
            cartService.CurrentCart.OnCartCountChanged += () => countChanges++;

            // Steps of 25 from 25 to 1000 give (1000 − 25) / 25 + 1 = 40 entries.
            Assert.Equal("25", vm.SelectableQuantities.First().Quantity);
            Assert.Equal("1000", vm.SelectableQuantities.Last().Quantity);
            Assert.Equal(40, vm.SelectableQuantities.Count);

            vm.SelectedItem = vm.SelectableQuantities.Single(q => q.Quantity == "100");
            // The selection is committed and then applied, the same order the popup uses.
            vm.SetSelectedItemCommand.Execute(null);
            vm.ApplyCommand.Execute(null);

            Assert.Equal(100, print.RelativeQuantity);
            Assert.Equal(100, print.MinQTY);
            Assert.Equal("100", print.PreviousQuantity);
            // The counter counts every count-change event, so any nonzero value shows that the
            // event fired.
            Assert.NotEqual(0, countChanges);
            // The repository is read back to check that the new quantity was stored, not just set
            // on the object.
            Assert.Equal(100, (await App.Container.GetInstance<ICartRepository>().Get()).SimpleItems.Single().Quantity);

            // Reopened, a smaller step than the applied one is taken too.
            vm = new QuantityPopupPageViewModel(new TestNavigation(), print);
            vm.SelectedItem = vm.SelectableQuantities.Single(q => q.Quantity == "50");
            vm.SetSelectedItemCommand.Execute(null);
            vm.ApplyCommand.Execute(null);
            Assert.Equal(50, print.RelativeQuantity);
            await cartService.Clear();
        }

        [Fact]
        public async Task CartPageListsPrintsApartAndShowsTheSubTotal()
        {
            var cartService = App.Container.GetInstance<ICartService>();
            await cartService.Clear();
            var print = Card(3);
            // Only this item gets the Print type, so GetPrintItems should return exactly one item
            // and leave the card out.
            print.Product.Type = new ProductType { Id = 1, Name = ProductType.Print };
            var vm = new CartLandingPageViewModel(new TestNavigation());
            var raised = new List<string>();
            // Every property name raised is recorded, so the asserts can check that the page was
            // notified by the cart changes alone.
            vm.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            await cartService.AddToCart(print);
            await cartService.AddToCart(Card(25));

            Assert.Contains(nameof(vm.CartSubTotal), raised);
            Assert.Contains(nameof(vm.ProductsVisible), raised);
            Assert.Single(vm.GetPrintItems());
            Assert.True(vm.ProductsVisible);
            // 3 prints + 25 cards = 28 items.
            Assert.Equal(28, vm.CurrentCart.TotalItemsInCart);
            // EndsWith checks that the formatted subtotal is the label's tail, whatever text comes
            // before it.
            Assert.EndsWith(App.TenantContext.FormatPrice(vm.CurrentCart.SubTotal), vm.CartSubTotal);
            await cartService.Clear();
        }

        /// <summary>
        /// size is read as "height x width": "11x14" gives Height 11 and Width 14. The tiers string
        /// is stored unchanged as TierPrice.
        /// </summary>
        static Product Sized(ProductType type, string size, string tiers) => new Product
        {
            Id = size,
            Sku = type.Name + size,
            Type = type,
            Specifications = new Dictionary<string, string> { ["Width"] = size.Split('x')[1], ["Height"] = size.Split('x')[0], ["Wrap"] = "1.5", ["TierPrice"] = tiers },
            Localizations = new List<Bradetec.Libraries.Common.Models.Localization> { new Bradetec.Libraries.Common.Models.Localization { Name = "ShortDescription", Value = size + " " + type.Name, Culture = "en-US" } },
            Images = new List<ProductImage> { new ProductImage { Type = ProductImageType.ProductOption, Culture = "en-US", FilePath = "option.png", FileName = "option.png" } }
        };

        [Fact]
        public async Task EditorAddsTheSizeChosenInItToTheCartAtItsPrice()
        {
            var cartService = App.Container.GetInstance<ICartService>();
            await cartService.Clear();
            var type = new ProductType { Id = 5, Name = ProductType.Canvas };
            App.WorkingMobilePrints.Clear();
            // The print being worked on is an 11x14 canvas at 39.99.
            App.WorkingMobilePrints.Add(cartService.CreateItem(TemplateHelper.CreateWrapTemplate(14, 11, 1.5f, 10), Sized(type, "11x14", "1,1:39.99")));
            var vm = new ProductEditPageViewModel(new TestNavigation());
            // Set after the view model is built, so the add-to-cart command has to read the
            // working product when it runs rather than when the view model is constructed.
            App.WorkingProduct = Sized(type, "16x20", "1,1:59.99");

            vm.AddToCartCommand.Execute(null);

            var item = cartService.CurrentCart.GetAllItems().Single();
            // The cart item takes the later 16x20 product's Sku and its 59.99 tier price, not
            // those of the 11x14 print being worked on.
            Assert.Equal(("Canvas16x20", 59.99m), (item.Product.Sku, item.UnitPrice));
            await cartService.Clear();
        }

        [Fact]
        public void PreviewShowsTheCoverOfTheChosenSurfaceAndColour()
        {
            // Maple has two colours, each with a front and an inside cover, and two page names.
            var theme = NewTheme("Maple", 1, 1, 0, 0);
            theme.Types = new[]
            {
                new ThemeOptions { ThemeColor = "#FF0000", CoverImages = new[] { "red-front.png", "red-inside.png" } },
                new ThemeOptions { ThemeColor = "#0000FF", CoverImages = new[] { "blue-front.png", "blue-inside.png" } }
            };
            theme.PageNames = new[] { "Front", "Inside" };
            // Oak comes first in the list, so Maple is index 1.
            var oak = NewTheme("Oak", 0, 1, 0, 0);
            oak.PageNames = new[] { "Front" };
            var wrappers = new ObservableRangeCollection<ThemeWrapper>(new[] { oak, theme }
                .Select(t => new ThemeWrapper { ThemeId = t.Id, Theme = t, ThemeTitle = t.Name }));
            var swipe = new SwipableContainerViewModel(wrappers);

            // The preview of the theme tapped, the list's second, with a button for each of its surfaces.
            var page = new ProductPreviewPage(theme, swipe);
            // The container holds one ContentView, and inside it a layout with one button per page
            // name.
            var surfaces = (ContentView)page.FindByName<StackLayout>("ChangeSurfaceContainer").Children.Single();
            Assert.Equal(new[] { "Front", "Inside" }, ((Layout<View>)surfaces.Content).Children.OfType<Button>().Select(b => b.Text));
            var vm = page._viewModel;
            // Surface 1 is "Inside" and colour 1 is blue, so Maple's cover becomes
            // blue-inside.png.
            vm.ChangeSurfaceCommand.Execute(1);
            vm.ColorRadioButtonClickedCommand.Execute(1);

            Assert.Equal("blue-inside.png", wrappers[1].CoverImage);
            // The index is shown one-based out of the total: Maple is second of two.
            Assert.Equal("2/2", swipe.CurrentIndex);
            Assert.Equal("Maple", swipe.Title);
        }

        [Theory]
        [InlineData(false, null, "AL")]
        [InlineData(true, "1 Main St", "IL")]
        public void EnvelopeFormStartsFromTheSavedAddressOnlyInReview(bool review, string street, string region)
        {
            // The print carries an Illinois return address, which only review mode should load
            // into the form.
            var print = Card(25);
            print.ReturnAddress = new Account { FirstName = "Ann", LastName = "Lee", Street = "1 Main St", City = "Springfield", State = "IL", ZipCode = "62701" };
            // In Normal mode the form should start empty with the region picker on AL; in Review
            // mode it should show the print's street and IL.
            var state = review ? MultiSurfaceBuilderState.Review : MultiSurfaceBuilderState.Normal;

            var vm = new EnvelopeViewModel(NewTheme("Elm", 1, 1, 0, 0), print, state);

            // An empty street and a null street are counted as the same, so the Normal case can
            // expect null.
            Assert.Equal(street, string.IsNullOrEmpty(vm.Street) ? null : vm.Street);
            // The address holds the state that the picker shows.
            Assert.Equal((region, region), (vm.ReturnAddress.State, vm.Regions[vm.SelectedRegion].Code));
            Assert.True(vm.UseBlank);
        }

        [Fact]
        public void EnvelopeFormRefusesTheSavedAddressWhenNoneIsSavedAndShadesABlankEnvelope()
        {
            // Saving a null account leaves no saved address to fall back on.
            App.Container.GetInstance<Mobile.Services.Account.IAccountService>().SaveAccountInfo(null).Wait();
            var vm = new EnvelopeViewModel(NewTheme("Elm", 1, 1, 0, 0), Card(25), MultiSurfaceBuilderState.Normal);

            // Asking for the saved address while none exists leaves UseSaved false.
            vm.UseSavedCommand.Execute(true);
            Assert.False(vm.UseSaved);

            vm.UseBlankCommand.Execute(false);
            // Unticking blank gives a white entry background, and ticking it again gives the app's
            // ColorSecondary resource.
            Assert.Equal(Color.White, vm.EntryBackground);
            vm.UseBlankCommand.Execute(true);
            Assert.Equal((Color)Application.Current.Resources["ColorSecondary"], vm.EntryBackground);
        }
    }

    /// <summary>
    /// One app for the whole test run, made as the Android head makes it: new App(Platform.Android,
    /// region, staging) registers the container and shows the splash page; ApiServerFixture.StartApp
    /// then runs the splash page's InitApp against the backend stand-in.
    /// </summary>
    public static class MobileApp
    {
        /// <summary>
        /// Every test class that names this collection runs one at a time, which the shared cart
        /// and App depend on.
        /// </summary>
        public const string Name = "ServiceApi";

        /// <summary>
        /// Each test run keeps the app's files (settings, caches, the device cart) in a folder of
        /// its own, as a newly installed app has them; the folder goes when the run ends.
        /// </summary>
        [ModuleInitializer]
        internal static void FreshAppState()
        {
            // A unique temp folder name per run. On Linux, .NET takes the local application data
            // folder from XDG_DATA_HOME.
            var folder = Path.Combine(Path.GetTempPath(), "mobile-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            // The folder and everything in it is deleted when the test process exits.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (Directory.Exists(folder)) Directory.Delete(folder, true); };
        }
        /// <summary>
        /// ExecutionAndPublication lets just one thread run Create; any other thread waits for that
        /// same App.
        /// </summary>
        static readonly Lazy<App> Instance = new Lazy<App>(Create, LazyThreadSafetyMode.ExecutionAndPublication);

        public static App Start() => Instance.Value;

        static App Create()
        {
            // These are set up before new App runs, so the App's constructor finds them in place.
            Device.PlatformServices = new TestPlatformServices();
            Device.Info = new TestDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, TestSystemResources>();
            DependencyService.Register<ILoadingPageService, TestLoadingPage>();
            DependencyService.Register<ILocalize, TestLocalize>();

            var app = new App(Bradetec.Libraries.Common.Enumerations.Platform.Android, "Cosus", false);
            // ??= fills each global only if the App's constructor left it null.
            App.CultureInfo ??= new CultureInfo("en-US");
            App.TenantContext ??= new TenantContext { Code = RetailerCode.Cosus, Culture = App.CultureInfo };
            App.MobileApp ??= app;
            return app;
        }
    }

    class TestSystemResources : ISystemResourcesProvider
    {
        /// <summary>
        /// An empty dictionary, so system resource lookups find nothing.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    class TestLocalize : ILocalize
    {
        /// <summary>
        /// The culture is fixed at en-US, and SetLocale ignores whatever it is given.
        /// </summary>
        public CultureInfo GetCurrentCultureInfo() => new CultureInfo("en-US");
        public void SetLocale(CultureInfo ci) { }
    }

    class TestLoadingPage : ILoadingPageService
    {
        /// <summary>
        /// Only records whether the loading page was last shown or hidden.
        /// </summary>
        public bool IsShowing { get; private set; }
        public void InitLoadingPage(ContentPage loadingIndicatorPage) { }
        public void ShowLoadingPage() => IsShowing = true;
        public void HideLoadingPage() => IsShowing = false;
    }

    class TestNavigation : INavigation
    {
        /// <summary>
        /// Pages are pushed onto a plain list; modal pushes and pops are accepted but have no
        /// effect.
        /// </summary>
        readonly List<Page> _stack = new List<Page>();
        public IReadOnlyList<Page> ModalStack => new List<Page>();
        public IReadOnlyList<Page> NavigationStack => _stack;
        public void InsertPageBefore(Page page, Page before) => _stack.Insert(_stack.IndexOf(before), page);
        public Task<Page> PopAsync() => PopAsync(false);
        /// <summary>
        /// Removes and returns the top page, or returns null when the stack is empty.
        /// </summary>
        public Task<Page> PopAsync(bool animated) { var page = _stack.LastOrDefault(); if (page != null) _stack.Remove(page); return Task.FromResult(page); }
        public Task<Page> PopModalAsync() => Task.FromResult<Page>(null);
        public Task<Page> PopModalAsync(bool animated) => Task.FromResult<Page>(null);
        public Task PopToRootAsync() => PopToRootAsync(false);
        /// <summary>
        /// Keeps the root page: with three pages, RemoveRange(1, 2) leaves only the first.
        /// </summary>
        public Task PopToRootAsync(bool animated) { _stack.RemoveRange(1, Math.Max(0, _stack.Count - 1)); return Task.CompletedTask; }
        public Task PushAsync(Page page) => PushAsync(page, false);
        public Task PushAsync(Page page, bool animated) { _stack.Add(page); return Task.CompletedTask; }
        public Task PushModalAsync(Page page) => Task.CompletedTask;
        public Task PushModalAsync(Page page, bool animated) => Task.CompletedTask;
        public void RemovePage(Page page) => _stack.Remove(page);
    }

    class TestPlatformServices : IPlatformServices
    {
        /// <summary>
        /// A call needs marshalling only while UiThread is in use and the caller is not on it.
        /// </summary>
        public bool IsInvokeRequired => UiThread.InUse && !UiThread.IsCurrent;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;
        public void BeginInvokeOnMainThread(Action action)
        {
            // Without UiThread in use, the action runs at once on the calling thread.
            if (UiThread.InUse)
                UiThread.Post(action);
            else
                action();
        }
        public Ticker CreateTicker() => new TestTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Hashes the input with string.GetHashCode in hex. On .NET Core that value is randomized
        /// per process, so it is not stable across runs.
        /// </summary>
        public string GetHash(string input) => input.GetHashCode().ToString("x");
        public string GetMD5Hash(string input) => GetHash(input);
        public Color GetNamedColor(string name) => Color.Default;
        /// <summary>
        /// Every named size is 14 and every native view measures 100 by 40, so layout code gets
        /// fixed sizes.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 40));
        /// <summary>
        /// Every remote stream is empty.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());
        public IIsolatedStorageFile GetUserStoreForApplication() => new TestUserStore();
        public void OpenUriAction(Uri uri) { }
        public void QuitApplication() { }
        /// <summary>
        /// The callback is never run, so timer-driven code does nothing here.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) { }
    }

    /// <summary>The image cache's store: nothing is kept, as no image is drawn.</summary>
    class TestUserStore : IIsolatedStorageFile
    {
        public Task CreateDirectoryAsync(string path) => Task.CompletedTask;
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(false);
        /// <summary>
        /// Every directory and file is reported missing, so every cache lookup misses.
        /// </summary>
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(false);
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(DateTimeOffset.MinValue);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(new MemoryStream());
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new MemoryStream());
    }

    class TestTicker : Ticker
    {
        /// <summary>
        /// The timer is never started, so ticker-driven animations never advance.
        /// </summary>
        protected override void EnableTimer() { }
        protected override void DisableTimer() { }
    }

    class TestDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// 1080 × 1920 pixels at a scaling factor of 3 gives 360 × 640 scaled units.
        /// </summary>
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }
}
