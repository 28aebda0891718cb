/*
 * Runs the app's services end to end against a local API server. ApiServerFixture first starts an
 * Azurite blob service on a free loopback port and waits for it to answer. It then builds and
 * starts the ApiServer, pointed at that blob endpoint, on a port the OS chooses. StartApp brings
 * the app up against the server only once, on the UI thread, and before every test it puts back
 * the start-up tenant context, clears recorded alerts and pops navigation to the root. Each test
 * resolves services from App.Container and checks the server's answers, and Dispose stops both
 * servers, deletes Azurite's state and fails if app work faulted late.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Helpers;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Microsoft.AspNetCore.Builder;
using Microsoft.WindowsAzure.Storage.Blob;
using Mobile.Helpers;
using Mobile.Models;
using Mobile.Models.Functions;
using Mobile.Services;
using Mobile.Services.Cart;
using Mobile.Services.Content;
using Mobile.Services.Order;
using Mobile.Services.Tenant;
using Mobile.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// stubs/ApiServer on a loopback port with Azurite's blob service beside it (installed into
    /// stubs/ApiServer/node_modules by npm when missing, as start.sh does).
    /// </summary>
    public sealed class ApiServerFixture : IDisposable
    {
        /// <summary>
        /// The server is started with this key and ServerStrings hands the same key to the app, so
        /// both sides use one value.
        /// </summary>
        public const string Key = "test-subscription-key";
        public string BaseUrl { get; }
        private readonly Process _azurite;
        private readonly WebApplication _server;
        /// <summary>
        /// Azurite's storage location is a new folder under the temp path for each fixture, so runs
        /// never share blobs. Dispose deletes it.
        /// </summary>
        private readonly string _state = Path.Combine(Path.GetTempPath(), "apiserver-tests-" + Guid.NewGuid().ToString("N"));

        public ApiServerFixture()
        {
            // The pinned Azurite is installed only when its launcher is missing. Run returns only
            // after npm has exited, so the launcher is in place before Process.Start uses it.
            var stub = Path.Combine(RepoRoot(), "stubs", "ApiServer");
            var azurite = Path.Combine(stub, "node_modules", ".bin", "azurite-blob");
            if (!File.Exists(azurite))
                Run("npm", $"install --no-save --no-package-lock --no-audit --no-fund --prefix \"{stub}\" azurite@3.37.0");

            // Azurite needs its port known in advance, because the server's BlobEndpoint argument
            // below must name it. The API server can simply take port 0.
            var blobPort = FreePort();
            Directory.CreateDirectory(_state);
            _azurite = Process.Start(new ProcessStartInfo(azurite,
                $"--blobHost 127.0.0.1 --blobPort {blobPort} --location \"{_state}\" --skipApiVersionCheck --silent")
            { RedirectStandardOutput = true, RedirectStandardError = true });
            // Any HTTP response counts as an answer, even an error status. Only a refused
            // connection, which surfaces as HttpRequestException, is retried.
            WaitForAnswer($"http://127.0.0.1:{blobPort}/devstoreaccount1?comp=list");

            // Port 0 lets the OS pick a free port, and the address actually bound is read back
            // from Urls once StartAsync has finished.
            _server = ApiServer.Program.Build(new[]
            {
                "--urls", "http://127.0.0.1:0",
                "--ApiServer:ApiKey=" + Key,
                "--ApiServer:DataFolder=" + Path.Combine(stub, "data"),
                $"--ApiServer:BlobEndpoint=http://127.0.0.1:{blobPort}/devstoreaccount1",
            });
            // A constructor cannot await, so the start is waited on synchronously. Urls is read
            // only after this, when it holds the real port.
            _server.StartAsync().GetAwaiter().GetResult();
            BaseUrl = _server.Urls.First().TrimEnd('/');
        }

        /// <summary>
        /// Walks up from the test binaries' folder, then from this source file's folder, stopping
        /// at the first folder that holds Mobile.sln. CallerFilePath fills in the source path at
        /// compile time, which covers binaries built outside the repository.
        /// </summary>
        private static string RepoRoot([CallerFilePath] string source = "")
        {
            foreach (var start in new[] { AppContext.BaseDirectory, Path.GetDirectoryName(source) })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                    if (File.Exists(Path.Combine(dir.FullName, "Mobile.sln"))) return dir.FullName;
            }
            throw new DirectoryNotFoundException("Mobile.sln not found");
        }

        /// <summary>
        /// A listener on port 0 gets a free port from the OS. The port is read and the listener
        /// stopped so that Azurite can bind it.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Run(string file, string args)
        {
            using var process = Process.Start(new ProcessStartInfo(file, args) { RedirectStandardOutput = true, RedirectStandardError = true });
            // Standard output is read to its end before WaitForExit, so npm cannot stall on a full
            // output pipe while the test waits for it.
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
        }

        private static void WaitForAnswer(string url)
        {
            using var client = new HttpClient();
            // Makes 120 tries with 250 ms pauses, about 30 seconds of waiting, before giving up
            // with TimeoutException.
            for (var i = 0; i < 120; i++)
            {
                try
                {
                    client.GetAsync(url).GetAwaiter().GetResult();
                    return;
                }
                catch (HttpRequestException)
                {
                    Thread.Sleep(250);
                }
            }
            throw new TimeoutException("Azurite did not answer at " + url);
        }

        /// <summary>
        /// Returns the same URL and key whatever ServiceEnvironment is asked for, so every
        /// environment the app picks reaches this loopback server.
        /// </summary>
        class ServerStrings : IStringManager
        {
            private readonly string _url;
            public ServerStrings(string url) { _url = url; }
            public string GetApiUrl(ServiceEnvironment env) => _url;
            public string GetApiKey(ServiceEnvironment env) => Key;
        }

        /// <summary>
        /// The single start-up task, kept so later calls reuse it.
        /// </summary>
        private Task _started;
        /// <summary>
        /// The tenant context InitApp produced, put back on App.TenantContext on every call so each
        /// test begins from it.
        /// </summary>
        private ITenantContext _context;

        /// <summary>Alerts the app showed (title: message), each answered with its first button.</summary>
        public List<string> Alerts { get; } = new List<string>();

        /// <summary>
        /// The app started against this server as its splash page starts it (InitApp, once), and
        /// back on its home page with the catalogue it loaded. ServiceApi's string manager is
        /// static and other tests set their own, so it is pointed here again each time. As the
        /// phone's platform does, views come on screen platform-enabled: they measure, and pages
        /// show their alerts.
        /// </summary>
        public void StartApp()
        {
            var app = MobileApp.Start();
            App.Container.GetInstance<IServiceApi>().SetCustomStringManager(new ServerStrings(BaseUrl + "/api/"));
            System.Environment.SetEnvironmentVariable("WHITELABEL_API_URL", BaseUrl + "/wl/api/");
            // ??= runs the start only on the first call, and every later call waits on the same
            // task.
            _started ??= UiThread.Run(async () =>
            {
                // Subscribed before InitApp so that alerts raised during start-up are recorded
                // too. SetResult(true) lets the page's awaiting alert call continue.
                MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
                {
                    Alerts.Add(alert.Title + ": " + alert.Message);
                    alert.SetResult(true);
                });
                // Hooked before InitApp, so pages created during start-up are marked as soon as
                // they join the app's tree.
                app.DescendantAdded += (s, e) => { if (e.Element is VisualElement visual) visual.IsPlatformEnabled = true; };
                await app.InitApp(new Label());
                App.MasterDetail.IsPlatformEnabled = true;
                _context = App.TenantContext;
            });
            // Blocks the test thread until start-up is done. A faulted start is kept, so its
            // exception is rethrown here in every later test as well.
            _started.GetAwaiter().GetResult();
            App.TenantContext = _context;
            // Cleared on every call, including the first, so each test sees only alerts raised
            // during its own run.
            Alerts.Clear();
            // Popping on the UI thread returns navigation to the root page, whatever the previous
            // test left on the stack. The first test relies on this when it expects a single page.
            UiThread.Run(() => App.MainNavgation.PopToRootAsync()).GetAwaiter().GetResult();
        }

        public void Dispose()
        {
            // The state folder is deleted only after Azurite has exited, because it is Azurite's
            // storage location.
            _server.StopAsync().GetAwaiter().GetResult();
            if (!_azurite.HasExited) _azurite.Kill();
            _azurite.WaitForExit();
            Directory.Delete(_state, true);
            // Checked last, so that even when this throws, the servers are already stopped and the
            // folder removed.
            if (!UiThread.Late.IsEmpty)
                throw new AggregateException("The app's work failed after the test that set it going had ended", UiThread.Late);
        }
    }

    /// <summary>
    /// The app's own services, resolved from App.Container as App's SetupDependencyContainer
    /// registers them, in the app that ApiServerFixture.StartApp starts against stubs/ApiServer.
    /// </summary>
    [Collection("ServiceApi")]
    public class ApiServerTests
    {
        private readonly ApiServerFixture _server;

        /// <summary>
        /// xUnit creates a new instance for each test, so StartApp resets the app before every
        /// test.
        /// </summary>
        public ApiServerTests(ApiServerFixture server)
        {
            _server = server;
            server.StartApp();
        }

        [Fact]
        public void StartTakesTheSettingsAndTheCatalogueFromTheServer()
        {
            var print = App.TenantContext.GetProducts("Print").Single(p => p.Sku == "PRT4X6");
            // Costs for 100 PRT4X6 prints come from the catalogue the server sent: 25.00, or 30.00
            // when the last argument is true.
            Assert.Equal(25.00m, PriceCalculator.GetCost(print, CostQueryType.TotalCost, 100, false));
            Assert.Equal(30.00m, PriceCalculator.GetCost(print, CostQueryType.TotalCost, 100, true));
            // All four payment URLs must lie under this server's /payment/ path, which shows the
            // settings were read from this server.
            Assert.All(new[] { Settings.PaymentUidUrl, Settings.PaymentJalvibexHostedUrl, Settings.PaymentVendorLoginScreenBaseUrl, Settings.PaymentCompleteBaseUrl },
                url => Assert.StartsWith(_server.BaseUrl + "/payment/", url));
            // The menu page and a navigation stack holding only the landing page show that InitApp
            // finished and StartApp's pop reached the root.
            Assert.IsType<MenuPage>(App.MasterDetail.Master);
            Assert.IsType<AppLandingPage>(App.MainNavgation.NavigationStack.Single());
        }

        [Fact]
        public async Task ContentLeadsFromCategoriesToThemesAndValidatesSavedThemes()
        {
            var content = App.Container.GetInstance<IContentService>();
            var client = App.MobileApp.ClientDetails;
            var products = new[] { "CARD5X7" };

            // Takes the first category for CARD5X7 in catalogue 1, then the first theme of that
            // category's first subcategory. The server's data must hold at least one of each.
            var birthday = (await content.GetContentResult(new GetContentRequest(client) { Products = products, CatalogueId = 1 })).Categories.First();
            var theme = (await content.GetContentThemesResult(new GetContentThemesRequest(client)
                { Products = products, Category = birthday.Code, SubCategory = birthday.SubCategories[0].Code, CatalogueId = 1 })).Themes.First();
            // Sends the theme just found together with an id the server does not list. The first
            // must come back valid and the second invalid.
            var validated = await App.Container.GetInstance<IValidateThemesService>().GetValidatedThemes(
                new Dictionary<string, IList<string>> { ["CARD5X7"] = new List<string> { theme.Id, "retired-theme" } });

            Assert.True(validated.Themes["CARD5X7"][theme.Id]);
            Assert.False(validated.Themes["CARD5X7"]["retired-theme"]);
        }

        [Fact]
        public async Task AnOrderStartedAndUploadedWhereTheStartSaysIsReadBackAndCancelled()
        {
            var client = App.MobileApp.ClientDetails;
            // Start supplies the order id, the blob destination and a SAS token. The blob URL is
            // the destination, "/", the id and the JSON extension, followed by the token.
            var start = await App.Container.GetInstance<IOrderUploadService>().Start();
            var order = new JALVIBEXOrder();
            // The customer's FirstName set here is what the test later reads back from BillTo.
            order.Initialize(start.OrderId, Guid.NewGuid(), new JALVIBEXOrderCustomer { FirstName = "Ann", City = "Springfield" });
            order.CreateBirthCertificate(JALVIBEXOrderOrigin.OriginType.Mobile, client.ClientId.ToString());
            // One item with a fresh GUID. That GUID is matched against the server's item details
            // below.
            order.OrderItems.Add(new JALVIBEXOrderItem { ID = order.GetNextOrderItemId(), GUID = Guid.NewGuid(), DisplayQuantity = 3 });
            var blob = new CloudBlockBlob(new Uri(start.OrderDestination + "/" + start.OrderId + OrderFormatHelper.GetExtension(OrderFormat.Json) + start.OrderSasToken));
            await blob.UploadTextAsync(order.Serialize(OrderFormat.Json));

            // Each lookup below reads the uploaded blob back through the server by start.OrderId.
            var history = await App.Container.GetInstance<IOrderHistoryService>().GetOrderHistory(client);
            var details = App.Container.GetInstance<IOrderDetailsService>();
            var placed = JALVIBEXOrderHelper.Deserialize((await details.GetDetailsForOrder(start.OrderId)).Order.OrderData);
            var item = (await details.GetItemDetailsForOrder(start.OrderId)).Order.ItemGroup.Single().Items.Single();
            // The item is cancelled by the ID taken from the server's copy of the order, not the
            // local one.
            var cancelled = await App.Container.GetInstance<IOrderCancelService>().CancelOrders(client, start.OrderId, new[] { placed.OrderItems[0].ID });

            Assert.Contains(history.Orders, o => o.OrderId == start.OrderId);
            Assert.Equal("Ann", placed.OrderInformation.BillTo.FirstName);
            Assert.Equal((order.OrderItems[0].GUID, true), (item.GUID, item.IsCancellable));
            Assert.True(cancelled);
            // Status is read with a fresh details call after the cancel and compared as the enum's
            // int value.
            Assert.Equal((int)OrderSubmissionStatus.Cancelled, (await details.GetDetailsForOrder(start.OrderId)).Order.Status);
        }

        [Fact]
        public async Task CheckoutGetsPickupTimesAndShippingForTheCart()
        {
            var cartService = App.Container.GetInstance<ICartService>();
            // Cleared first so that only the item added below is in the cart when fulfilment is
            // asked for.
            await cartService.Clear();
            var print = cartService.CreateItem(TemplateHelper.CreatePrintTemplate(6, 4, 0, 0, 10), App.TenantContext.GetProductBySku("PRT4X6"));
            print.RelativeQuantity = 100;
            await cartService.AddToCart(print);

            // Location "1040" turns the same item into in-store pickup with a minimum date set.
            // The later call with ShipToHomeLocation changes that item to remote with 4.99
            // shipping, so the two calls must run in this order.
            Assert.True(await cartService.GetFulfillmentDetails("1040"));
            Assert.Equal(FulfillmentType.InStore, print.FulfillmentType);
            Assert.NotEqual(default, print.FulfillmentDateMin);
            Assert.True(await cartService.GetFulfillmentDetails(MobileCart.ShipToHomeLocation));
            Assert.Equal((FulfillmentType.Remote, 4.99m), (print.FulfillmentType, cartService.CurrentCart.ShippingCost));
        }
    }
}
