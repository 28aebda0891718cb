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
using Bradetec.Libraries.Caching;
using Bradetec.Libraries.Caching.Caches;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Repositories;
using Bradetec.Libraries.ServiceApi;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Microsoft.AspNetCore.Builder;
using Microsoft.WindowsAzure.Storage.Blob;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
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
        public const string FunctionsKey = "test-functions-key";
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
                "--ApiServer:FunctionsKey=" + FunctionsKey,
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
        private readonly ClientDetails _client = new ClientDetails
        {
            ClientId = Guid.NewGuid(), Tenant = "Cosus", Culture = "en-US", Platform = "Android", Version = "1.0.0"
        };

        public ApiServerTests(ApiServerFixture server)
        {
            _server = server;
        }

        private ServiceApi Api(string key = ApiServerFixture.Key)
        {
            var api = new ServiceApi();
            api.SetCustomStringManager(new ServerStrings(_server.BaseUrl + "/api/", key));
            return api;
        }

        private static ApiDetails Details(ServiceApi api, ApiService service)
            => api.GetApiDetails(service, ServiceEnvironment.Production, "Cosus");

        private object StartOrderBody(string orderId) => new
        {
            _client.ClientId, _client.Tenant, _client.Culture, _client.Platform, _client.Version, OrderId = orderId
        };

        private WhiteLabelCloudAlbumRepository Albums(string provider, string userId)
        {
            WhiteLabelCloudAlbumRepository.SetupWLApi(_server.BaseUrl + "/wl/api/", ApiServerFixture.FunctionsKey);
            return new WhiteLabelCloudAlbumRepository(RepositorySource.Facebook, provider, userId);
        }

        [Fact]
        public async Task ProductsArriveGroupedByTypeWithTierPricesThePriceCalculatorReads()
        {
            var api = Api();
            var repository = new ProductRepository(new CacheRepository(new MobileDeviceFileCacheDataAdapter()), api);
            repository.SetApiDetails(Details(api, ApiService.Products));
            repository.SetClientDetails(_client);
            repository.SetCatalogueId(9);

            var print = (await repository.GetProducts("Print")).Single(p => p.Sku == "PRT4X6");

            Assert.Equal(5, (await repository.GetProductTypes()).Count);
            Assert.Equal(25.00m, PriceCalculator.GetCost(print, CostQueryType.TotalCost, 100, false));
            Assert.Equal(30.00m, PriceCalculator.GetCost(print, CostQueryType.TotalCost, 100, true));
        }

        [Fact]
        public async Task SettingsPointThePaymentAndHelpPagesAtTheServer()
        {
            var api = Api();
            var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(
                await api.PostJson(Details(api, ApiService.Settings), _client));

            Assert.Equal(_server.BaseUrl + "/payment/Return", settings["UrlPaymentCompletePage"]);
            Assert.Equal(_server.BaseUrl + "/help", settings["UrlHelpContent"]);
            Assert.Equal(9L, settings["CatalogueId"]);
        }

        [Fact]
        public async Task AnOrderUploadedWhereStartOrderSaysReadsBackAsTpxXml()
        {
            var api = Api();
            var token = await api.PostJson(Details(api, ApiService.GenerateJwt), _client);
            var start = JObject.Parse(await api.PostJson(Details(api, ApiService.OrderStarter), StartOrderBody(string.Empty), token));
            var orderId = (string)start["OrderId"];
            var order = new JALVIBEXOrder();
            order.Initialize(orderId, Guid.NewGuid(), new JALVIBEXOrderCustomer { FirstName = "Ann", City = "Springfield" });
            order.CreateBirthCertificate(JALVIBEXOrderOrigin.OriginType.Mobile, _client.ClientId.ToString());
            order.OrderItems.Add(new JALVIBEXOrderItem { ID = order.GetNextOrderItemId(), GUID = Guid.NewGuid(), DisplayQuantity = 3 });
            var blob = new CloudBlockBlob(new Uri(start["OrderDestination"] + "/" + orderId + ".json" + start["OrderSasToken"]));
            await blob.UploadTextAsync(JALVIBEXOrderHelper.SerializeJson(order));

            var history = JObject.Parse(await api.PostJson(Details(api, ApiService.Orders), new { _client.Tenant, _client.ClientId }));
            var details = JObject.Parse(await api.PostJson(Details(api, ApiService.OrderDetails), new { OrderId = orderId }));
            var placed = JALVIBEXOrderHelper.DeserializeXml((string)details["Order"]["OrderData"]);

            Assert.Equal(orderId, (string)history["Orders"].Single()["OrderId"]);
            Assert.Equal("Ann", placed.OrderInformation.BillTo.FirstName);
            Assert.Equal(order.OrderItems[0].GUID, placed.OrderItems.Single().GUID);
            Assert.Equal(JALVIBEXOrderOrigin.OriginType.Mobile, placed.BirthCertificate.SourceID.Origin.Type);
        }

        [Theory]
        [InlineData("wrong-key", true)]
        [InlineData(ApiServerFixture.Key, false)]
        public async Task StartOrderIsRefusedWithoutTheKeyOrTheIssuedToken(string key, bool sendToken)
        {
            var token = sendToken ? await Api().PostJson(Details(Api(), ApiService.GenerateJwt), _client) : string.Empty;
            var api = Api(key);

            var refused = await Assert.ThrowsAsync<HttpRequestException>(
                () => api.PostJson(Details(api, ApiService.OrderStarter), StartOrderBody(string.Empty), token));

            Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
        }

        [Fact]
        public async Task ACategorysThemesLeadToTemplatePagesTheRendererLoads()
        {
            var api = Api();
            var categories = JsonConvert.DeserializeObject<IList<Category>>(await api.PostJson(Details(api, ApiService.ContentCategories),
                new { _client.ClientId, _client.Tenant, Products = new[] { "CARD5X7" }, CatalogueId = 1 }));
            var birthday = categories.First();
            var themes = JsonConvert.DeserializeObject<IList<Theme>>(await api.PostJson(Details(api, ApiService.ContentThemes),
                new { _client.ClientId, _client.Tenant, Products = new[] { "CARD5X7" }, Category = birthday.Code, SubCategory = birthday.SubCategories[0].Code, CatalogueId = 1 }));

            var front = await TemplateHelper.LoadJsonFromURL(themes.Single().PageUrls[0]);

            Assert.Equal(themes.Single().NumberOfPhotos, front.Objects.OfType<TemplateImage>().Count());
        }

        [Fact]
        public async Task AlbumPhotosNeedTheUsersTokenAndComeWithTheirBytes()
        {
            var albums = Albums(WhiteLabelCloudAlbumRepository.FACEBOOK_PROVIDER_NAME, Guid.NewGuid().ToString());
            Assert.Empty(await albums.GetAll());

            Assert.True(await albums.SetRepoToken("token", "3600", null));
            var summer = (await albums.GetAll()).Single(a => a.DisplayName == "Summer");
            var photos = await albums.GetPhotosForAlbum(summer);
            var bytes = await albums.GetPhoto(photos[0].Path);

            Assert.Equal(3, photos.Count);
            Assert.Equal(photos[0].Size, bytes.Length);
        }

        [Theory]
        [InlineData("demo", true)]
        [InlineData("wrong", false)]
        public async Task PhotoCentreLoginChecksTheAccount(string password, bool accepted)
        {
            var albums = Albums(WhiteLabelCloudAlbumRepository.PHOTO_CENTER_PROVIDER_NAME_US, Guid.NewGuid().ToString());
            albums.SetCredentials("demo@example.com", password);

            Assert.Equal(accepted, await albums.HasRepoToken());
        }

        [Fact]
        public async Task UploadSasLetsTheAppWritePhotosForThePhotoCentre()
        {
            var result = await Albums(WhiteLabelCloudAlbumRepository.PHOTO_CENTER_PROVIDER_NAME_US, "user").GetBlobStorageSASForUpload(_client.ClientId.ToString());
            var blob = new CloudBlockBlob(new Uri(result.AssetDestination + "/photo.jpg" + result.AssetSasToken));

            await blob.UploadFromByteArrayAsync(new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }, 0, 4);

            Assert.True(await blob.ExistsAsync());
        }
    }
}
