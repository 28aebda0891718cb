using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Helpers;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Repositories;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Microsoft.AspNetCore.Builder;
using Microsoft.WindowsAzure.Storage.Blob;
using Mobile.Helpers;
using Mobile.Models;
using Mobile.Models.Functions;
using Mobile.Services;
using Mobile.Services.Auth;
using Mobile.Services.Config;
using Mobile.Services.Cart;
using Mobile.Services.Content;
using Mobile.Services.Order;
using Mobile.Services.Promo;
using Mobile.Services.Tenant;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// stubs/ApiServer on a loopback port with Azurite's blob service beside it (installed into
    /// stubs/ApiServer/node_modules by npm when missing, as start.sh does).
    /// </summary>
    public sealed class ApiServerFixture : IDisposable
    {
        public const string Key = "test-subscription-key";
        public string BaseUrl { get; }
        private readonly Process _azurite;
        private readonly WebApplication _server;
        private readonly string _state = Path.Combine(Path.GetTempPath(), "apiserver-tests-" + Guid.NewGuid().ToString("N"));

        public ApiServerFixture()
        {
            var stub = Path.Combine(RepoRoot(), "stubs", "ApiServer");
            var azurite = Path.Combine(stub, "node_modules", ".bin", "azurite-blob");
            if (!File.Exists(azurite))
                Run("npm", $"install --no-save --no-package-lock --no-audit --no-fund --prefix \"{stub}\" azurite@3.37.0");

            var blobPort = FreePort();
            Directory.CreateDirectory(_state);
            _azurite = Process.Start(new ProcessStartInfo(azurite,
                $"--blobHost 127.0.0.1 --blobPort {blobPort} --location \"{_state}\" --skipApiVersionCheck --silent")
            { RedirectStandardOutput = true, RedirectStandardError = true });
            WaitForAnswer($"http://127.0.0.1:{blobPort}/devstoreaccount1?comp=list");

            _server = ApiServer.Program.Build(new[]
            {
                "--urls", "http://127.0.0.1:0",
                "--ApiServer:ApiKey=" + Key,
                "--ApiServer:DataFolder=" + Path.Combine(stub, "data"),
                $"--ApiServer:BlobEndpoint=http://127.0.0.1:{blobPort}/devstoreaccount1",
            });
            _server.StartAsync().GetAwaiter().GetResult();
            BaseUrl = _server.Urls.First().TrimEnd('/');
        }

        private static string RepoRoot([CallerFilePath] string source = "")
        {
            foreach (var start in new[] { AppContext.BaseDirectory, Path.GetDirectoryName(source) })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                    if (File.Exists(Path.Combine(dir.FullName, "Mobile.sln"))) return dir.FullName;
            }
            throw new DirectoryNotFoundException("Mobile.sln not found");
        }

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
            process.StandardOutput.ReadToEnd();
            process.WaitForExit();
        }

        private static void WaitForAnswer(string url)
        {
            using var client = new HttpClient();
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

        public void Dispose()
        {
            _server.StopAsync().GetAwaiter().GetResult();
            if (!_azurite.HasExited) _azurite.Kill();
            _azurite.WaitForExit();
            Directory.Delete(_state, true);
        }
    }

    /// <summary>
    /// The app's own services, resolved from App.Container as App's SetupDependencyContainer
    /// registers them (started through MobileApp, shared with the other app tests), against
    /// stubs/ApiServer.
    /// </summary>
    [Collection("ServiceApi")]
    public class ApiServerTests : IClassFixture<ApiServerFixture>
    {
        class ServerStrings : IStringManager
        {
            private readonly string _url, _key;
            public ServerStrings(string url, string key) { _url = url; _key = key; }
            public string GetApiUrl(ServiceEnvironment env) => _url;
            public string GetApiKey(ServiceEnvironment env) => _key;
        }

        private readonly ApiServerFixture _server;

        public ApiServerTests(ApiServerFixture server)
        {
            _server = server;
            MobileApp.Start();
            // The string manager is static and other tests of the collection set their own.
            UseKey(ApiServerFixture.Key);
        }

        private void UseKey(string key)
            => App.Container.GetInstance<IServiceApi>().SetCustomStringManager(new ServerStrings(_server.BaseUrl + "/api/", key));

        /// <summary>The cloud album repositories as the app sets them up, with WHITELABEL_API_URL pointing here.</summary>
        private WhiteLabelCloudAlbumRepository Albums(RepositorySource source)
        {
            System.Environment.SetEnvironmentVariable("WHITELABEL_API_URL", _server.BaseUrl + "/wl/api/");
            typeof(App).GetMethod("SetupAlbumRepositories", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { App.Environment });
            return App.CloudProvider.GetProvider(source);
        }

        [Fact]
        public async Task RefreshDataTakesTheSettingsAndTheCatalogueFromTheServer()
        {
            var context = App.TenantContext;
            App.TenantContext = new TenantContext { Code = RetailerCode.Cosus, Culture = App.CultureInfo };
            try
            {
                await App.MobileApp.RefreshData();

                var print = App.TenantContext.GetProducts("Print").Single(p => p.Sku == "PRT4X6");
                Assert.Equal(25.00m, PriceCalculator.GetCost(print, CostQueryType.TotalCost, 100, false));
                Assert.Equal(30.00m, PriceCalculator.GetCost(print, CostQueryType.TotalCost, 100, true));
                Assert.All(new[] { Settings.PaymentUidUrl, Settings.PaymentJalvibexHostedUrl, Settings.PaymentVendorLoginScreenBaseUrl, Settings.PaymentCompleteBaseUrl },
                    url => Assert.StartsWith(_server.BaseUrl + "/payment/", url));
                using var http = new HttpClient();
                Assert.Equal(HttpStatusCode.OK, (await http.GetAsync(Settings.GetPhotoHelpUrl(Settings.UrlHelpContentHelp))).StatusCode);
                var google = new GooglePhotoAuthService();
                google.CreateAuthenticator();
                Assert.NotNull(google.Authenticator);
            }
            finally
            {
                App.TenantContext = context;
            }
        }

        [Fact]
        public async Task ContentLeadsFromCategoriesToThemesWhosePagesTheRendererLoadsAndValidatesSavedThemes()
        {
            var content = App.Container.GetInstance<IContentService>();
            var client = App.MobileApp.ClientDetails;
            var products = new[] { "CARD5X7" };

            var birthday = (await content.GetContentResult(new GetContentRequest(client) { Products = products, CatalogueId = 1 })).Categories.First();
            var theme = (await content.GetContentThemesResult(new GetContentThemesRequest(client)
                { Products = products, Category = birthday.Code, SubCategory = birthday.SubCategories[0].Code, CatalogueId = 1 })).Themes.First();
            var front = await TemplateHelper.LoadJsonFromURL(theme.PageUrls[0]);
            var validated = await App.Container.GetInstance<IValidateThemesService>().GetValidatedThemes(
                new Dictionary<string, IList<string>> { ["CARD5X7"] = new List<string> { theme.Id, "retired-theme" } });

            Assert.Equal(theme.NumberOfPhotos, front.Objects.OfType<TemplateImage>().Count());
            Assert.True(validated.Themes["CARD5X7"][theme.Id]);
            Assert.False(validated.Themes["CARD5X7"]["retired-theme"]);
        }

        [Fact]
        public async Task AnOrderStartedAndUploadedWhereTheStartSaysIsReadBackAndCancelled()
        {
            var client = App.MobileApp.ClientDetails;
            var start = await App.Container.GetInstance<IOrderUploadService>().Start();
            var order = new JALVIBEXOrder();
            order.Initialize(start.OrderId, Guid.NewGuid(), new JALVIBEXOrderCustomer { FirstName = "Ann", City = "Springfield" });
            order.CreateBirthCertificate(JALVIBEXOrderOrigin.OriginType.Mobile, client.ClientId.ToString());
            order.OrderItems.Add(new JALVIBEXOrderItem { ID = order.GetNextOrderItemId(), GUID = Guid.NewGuid(), DisplayQuantity = 3 });
            var blob = new CloudBlockBlob(new Uri(start.OrderDestination + "/" + start.OrderId + OrderFormatHelper.GetExtension(OrderFormat.Json) + start.OrderSasToken));
            await blob.UploadTextAsync(order.Serialize(OrderFormat.Json));

            var history = await App.Container.GetInstance<IOrderHistoryService>().GetOrderHistory(client);
            var details = App.Container.GetInstance<IOrderDetailsService>();
            var placed = JALVIBEXOrderHelper.Deserialize((await details.GetDetailsForOrder(start.OrderId)).Order.OrderData);
            var item = (await details.GetItemDetailsForOrder(start.OrderId)).Order.ItemGroup.Single().Items.Single();
            var cancelled = await App.Container.GetInstance<IOrderCancelService>().CancelOrders(client, start.OrderId, new[] { placed.OrderItems[0].ID });

            Assert.Contains(history.Orders, o => o.OrderId == start.OrderId);
            Assert.Equal("Ann", placed.OrderInformation.BillTo.FirstName);
            Assert.Equal((order.OrderItems[0].GUID, true), (item.GUID, item.IsCancellable));
            Assert.True(cancelled);
            Assert.Equal((int)OrderSubmissionStatus.Cancelled, (await details.GetDetailsForOrder(start.OrderId)).Order.Status);
        }

        [Fact]
        public async Task CheckoutGetsPickupTimesShippingAndPromoPricesForTheCart()
        {
            var cartService = App.Container.GetInstance<ICartService>();
            await cartService.Clear();
            var print = cartService.CreateItem(TemplateHelper.CreatePrintTemplate(6, 4, 0, 0, 10), App.TenantContext.GetProductBySku("PRT4X6"));
            print.RelativeQuantity = 100;
            await cartService.AddToCart(print);

            Assert.True(await cartService.GetFulfillmentDetails("1040"));
            Assert.Equal(FulfillmentType.InStore, print.FulfillmentType);
            Assert.NotEqual(default, print.FulfillmentDateMin);
            Assert.True(await cartService.GetFulfillmentDetails(MobileCart.ShipToHomeLocation));
            var promo = await App.Container.GetInstance<PromoService>().GetDiscountResponse("save10", "ann@example.com", true, App.CultureInfo, null);

            Assert.Equal((FulfillmentType.Remote, 4.99m), (print.FulfillmentType, cartService.CurrentCart.ShippingCost));
            Assert.Equal(2.50, promo.Discounts.Sum(d => d.TotalDiscount), 2);
            Assert.Equal("SAVE10", promo.AppliedPromoCodes.Single().Code);
        }

        [Theory]
        [InlineData("wrong-key", true)]
        [InlineData(ApiServerFixture.Key, false)]
        public async Task StartOrderIsRefusedWithoutTheKeyOrTheIssuedToken(string key, bool sendToken)
        {
            var token = sendToken ? await App.Container.GetInstance<IJwtService>().GetToken(App.MobileApp.ClientDetails) : string.Empty;
            UseKey(key);

            var refused = await Assert.ThrowsAsync<HttpRequestException>(() => App.Container.GetInstance<IServiceApi>()
                .PostJson(App.GetApiDetails(ApiService.OrderStarter), new StartOrderRequest(App.MobileApp.ClientDetails), token));

            Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
        }

        [Fact]
        public async Task AlbumPhotosNeedTheUsersTokenAndComeWithTheirBytes()
        {
            var albums = Albums(RepositorySource.Facebook);
            Assert.Empty(await albums.GetAll());

            Assert.True(await albums.SetRepoToken("token", "3600", null));
            var summer = (await albums.GetAll()).Single(a => a.DisplayName == "Summer");
            var photos = await albums.GetPhotosForAlbum(summer);
            var bytes = await albums.GetPhoto(photos[0].Path);

            Assert.Equal(3, photos.Count);
            Assert.Equal(photos[0].Size, bytes.Length);
            Assert.True(DateTime.ParseExact(new UIAlbum(summer).AlbumDateStr, "MMM dd, yyyy", null).Year > 2000);
        }

        [Theory]
        [InlineData("demo", true)]
        [InlineData("wrong", false)]
        public async Task PhotoCentreLoginChecksTheAccount(string password, bool accepted)
        {
            var albums = Albums(RepositorySource.AlrezaPhoto);
            albums.SetCredentials("demo@example.com", password);

            Assert.Equal(accepted, await albums.HasRepoToken());
        }

        [Fact]
        public async Task UploadSasLetsTheAppWritePhotosForThePhotoCentre()
        {
            var result = await Albums(RepositorySource.AlrezaPhoto).GetBlobStorageSASForUpload(App.InstallId.ToString());
            var blob = new CloudBlockBlob(new Uri(result.AssetDestination + "/photo.jpg" + result.AssetSasToken));

            await blob.UploadFromByteArrayAsync(new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }, 0, 4);

            Assert.True(await blob.ExistsAsync());
        }
    }
}
