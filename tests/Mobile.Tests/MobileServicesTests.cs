using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Bradetec.Libraries.Caching;
using Bradetec.Libraries.Caching.Caches;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models.Api;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Common.Repositories;
using Bradetec.Libraries.ServiceApi;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.Telemetry;
using Bradetec.Libraries.Telemetry.Interfaces;
using Mobile.Services.Config;
using Mobile.Services.Product;
using Mobile.Services.Tenant;
using Newtonsoft.Json.Linq;
using SimpleInjector;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// The app's services as App.SetupDependencyContainer registers them, against a backend on
    /// 127.0.0.1. ServiceApi's string manager is static, hence the collection.
    /// </summary>
    [Collection("ServiceApi")]
    public class MobileServicesTests
    {
        class LocalStrings : IStringManager
        {
            readonly string _url;
            public LocalStrings(string url) { _url = url; }
            public string GetApiUrl(ServiceEnvironment env) => _url;
            public string GetApiKey(ServiceEnvironment env) => "local-key";
        }

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static Container AppContainer()
        {
            var container = new Container();
            container.Options.AllowOverridingRegistrations = true;
            container.Register<IServiceApi, ServiceApi>(Lifestyle.Singleton);
            container.Register<ITelemetryService, TelemetryService>(Lifestyle.Singleton);
            container.Register<IProductRepository, ProductRepository>(Lifestyle.Singleton);
            container.Register<IProductService, ProductService>(Lifestyle.Singleton);
            container.Register<ICacheDataAdapter, MobileDeviceFileCacheDataAdapter>(Lifestyle.Singleton);
            container.Register<ICacheRepository, CacheRepository>(Lifestyle.Singleton);
            return container;
        }

        static Product NewProduct(string sku, int typeId, string typeName) =>
            new Product { Id = sku, Sku = sku, Type = new ProductType { Id = typeId, Name = typeName } };

        [Fact]
        public async Task ProductServiceLoadsTheGroupedCatalogueFromTheBackend()
        {
            var baseUrl = ServiceApi.FormatApiUrl("127.0.0.1", FreePort().ToString());
            using var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            var container = AppContainer();
            var serviceApi = container.GetInstance<IServiceApi>();
            serviceApi.SetCustomStringManager(new LocalStrings(baseUrl));
            var productService = container.GetInstance<IProductService>();
            var clientId = Guid.NewGuid();
            productService.SetApiDetails(serviceApi.GetApiDetails(ApiService.Products, ServiceEnvironment.Production, "Cosus"));
            productService.SetClientDetails(new ClientDetails { ClientId = clientId, Tenant = "Cosus", Culture = "en-US", Platform = "Android", Version = "1.0.1" });
            productService.SetCatalogueId(9);

            var loading = productService.GetProducts();
            var context = await listener.GetContextAsync();
            var body = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
            using (var writer = new StreamWriter(context.Response.OutputStream))
                writer.Write("[{\"ProductType\":{\"Id\":1,\"Name\":\"Print\",\"Products\":[{\"Id\":\"101\",\"Sku\":\"PRT4X6\"},{\"Id\":\"102\",\"Sku\":\"PRT5X7\"}]}}," +
                             "{\"ProductType\":{\"Id\":4,\"Name\":\"Mug\",\"Products\":[{\"Id\":\"401\",\"Sku\":\"MUG11\"}]}}]");
            var products = await loading;

            Assert.Equal("/api/Products", context.Request.Url.AbsolutePath);
            Assert.Equal(9, (int)body["CatalogueId"]);
            Assert.Equal(clientId.ToString(), (string)body["ClientId"]);
            Assert.Equal(new[] { "PRT4X6", "PRT5X7", "MUG11" }, products.Select(p => p.Sku));
            Assert.Equal(new[] { "Print", "Print", "Mug" }, products.Select(p => p.Type.Name));
        }

        [Fact]
        public void TenantContextGroupsTheCatalogueByProductType()
        {
            var context = new TenantContext
            {
                Code = RetailerCode.Cosus,
                Culture = new CultureInfo("en-US"),
                Products = new List<Product> { NewProduct("PRT4X6", 1, "Print"), NewProduct("MUG11", 4, "Mug"), NewProduct("PRT5X7", 1, "Print") }
            };

            Assert.Equal(new[] { 1, 4 }, context.GetProductTypes().Select(t => t.Id));
            Assert.Equal(new[] { "PRT4X6", "PRT5X7" }, context.GetProducts("print").Select(p => p.Sku));
            Assert.Equal(new[] { "MUG11" }, context.GetProducts(4).Select(p => p.Sku));
            Assert.Equal("MUG11", context.GetProductBySku("MUG11").Sku);
            Assert.Equal("$12.50", context.FormatPrice(12.5m));
        }

        [Fact]
        public void TenantContextWithoutACatalogueHasNoProductTypes()
        {
            var context = new TenantContext { Code = RetailerCode.Cosus };

            Assert.Empty(context.GetProductTypes());
            Assert.Empty(context.GetProducts("Print"));
        }

        [Theory]
        [InlineData("cosca", RetailerCode.Cosca, "CA", TenantHelper.AlrezaPhotosMobileCAN)]
        [InlineData("Picus", RetailerCode.Picus, "US", TenantHelper.AlrezaPhotosMobileUS)]
        public void RegionNamesTheRetailerItsCountryAndItsPhotoCentre(string region, RetailerCode code, string country, string provider)
        {
            var retailer = TenantHelper.StringToRetailerCode(region);

            Assert.Equal(code, retailer);
            Assert.Equal(country, TenantHelper.RetailerCodeToCountryCode[retailer].ToString());
            Assert.Equal(provider, TenantHelper.GetAlrezaPhotoProvider(retailer));
        }

        [Fact]
        public async Task ConfigServiceReadsTheSettingsAnswerAndAFailureGivesNull()
        {
            var baseUrl = ServiceApi.FormatApiUrl("127.0.0.1", FreePort().ToString());
            using var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            var container = AppContainer();
            var serviceApi = container.GetInstance<IServiceApi>();
            serviceApi.SetCustomStringManager(new LocalStrings(baseUrl));
            var configService = new ConfigService(serviceApi, serviceApi.GetApiDetails(ApiService.Settings, ServiceEnvironment.Staging, "Cosus"), container.GetInstance<ITelemetryService>());
            var client = new ClientDetails { ClientId = Guid.NewGuid(), Tenant = "Cosus" };

            var reading = configService.GetSettings(client);
            var context = await listener.GetContextAsync();
            using (var writer = new StreamWriter(context.Response.OutputStream))
                writer.Write("{\"CatalogueId\":12,\"ServicesShipToHome\":\"true\",\"UrlHelpContent\":7,\"WebViewWhiteList\":\"a.example,b.example\"}");
            var settings = (await reading).Settings;

            Assert.Equal("/api/Settings", context.Request.Url.AbsolutePath);
            Assert.Equal(12, settings.GetInt(ConfigKey.CatalogueId, 9));
            Assert.True(settings.GetBool(ConfigKey.ServicesShipToHome, false));
            Assert.Equal("default", settings.GetString(ConfigKey.UrlHelpContent, "default"));
            Assert.Equal(new[] { "a.example", "b.example" }, settings.GetStringArray(ConfigKey.WebViewWhiteList, null));
            Assert.Equal(0.05, settings.GetDouble(ConfigKey.CropWarningThreshold, 0.05));

            var failing = configService.GetSettings(client);
            context = await listener.GetContextAsync();
            context.Response.StatusCode = 500;
            context.Response.Close();
            Assert.Null(await failing);
        }
    }
}
