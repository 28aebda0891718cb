using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Common.Models.Promo;
using Bradetec.Libraries.ServiceApi;
using Bradetec.Libraries.ServiceApi.Enumerations;
using Bradetec.Libraries.ServiceApi.Interfaces;
using Bradetec.Libraries.TemplateRender;
using Mobile.Models;
using Mobile.Services.Cart;
using Mobile.Services.Order;
using Mobile.Services.Project;
using Mobile.Services.Shipping;
using Mobile.Services.Tenant;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// The cart, order and project services resolved from App.Container after App's own
    /// SetupDependencyContainer, with the tenant's catalogue in App.TenantContext and a backend on
    /// 127.0.0.1.
    /// </summary>
    [Collection("ServiceApi")]
    public class MobileCartOrderTests
    {
        class LocalStrings : IStringManager
        {
            public string GetApiUrl(ServiceEnvironment env) => BaseUrl;
            public string GetApiKey(ServiceEnvironment env) => "local-key";
        }

        static readonly string BaseUrl = ServiceApi.FormatApiUrl("127.0.0.1", FreePort().ToString());
        static readonly Lazy<bool> Started = new Lazy<bool>(StartApp);

        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static Product Print4x6 = NewProduct("PRT4X6", 1, ProductType.Print, "1,1:0.29,100:0.25");
        static Product Print5x7 = NewProduct("PRT5X7", 1, ProductType.Print, "1,1:0.99,50:0.89");
        static Product Card = NewProduct("CARD5X7", 7, "Card", "1,1:2.99");

        static Product NewProduct(string sku, int typeId, string typeName, string tierPrice) => new Product
        {
            Id = sku,
            Sku = sku,
            LabSku = "LAB-" + sku,
            Type = new ProductType { Id = typeId, Name = typeName },
            Specifications = new Dictionary<string, string> { { "Width", "6" }, { "Height", "4" }, { "TierPrice", tierPrice } }
        };

        static bool StartApp()
        {
            typeof(App).GetMethod("SetupDependencyContainer", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            App.Environment = ServiceEnvironment.Production;
            App.CultureInfo = new CultureInfo("en-US");
            App.InstallId = Guid.NewGuid();
            App.TenantContext = new TenantContext { Code = RetailerCode.Cosus, Culture = App.CultureInfo, Products = new List<Product> { Print4x6, Print5x7, Card } };
            App.MobileApp = (App)RuntimeHelpers.GetUninitializedObject(typeof(App));
            return true;
        }

        public MobileCartOrderTests()
        {
            Assert.True(Started.Value);
            // The string manager is static and other tests of the collection set their own.
            App.Container.GetInstance<IServiceApi>().SetCustomStringManager(new LocalStrings());
        }

        static async Task<(string Path, JObject Body)> Answer(HttpListener listener, int status, string body)
        {
            var (path, request, _) = await AnswerWithBearer(listener, status, body);
            return (path, request);
        }

        static async Task<(string Path, JObject Body, string Authorization)> AnswerWithBearer(HttpListener listener, int status, string body)
        {
            var context = await listener.GetContextAsync();
            var request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
            context.Response.StatusCode = status;
            using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write(body);
            return (context.Request.Url.AbsolutePath, request, context.Request.Headers["Authorization"]);
        }

        static HttpListener Listen()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            return listener;
        }

        static MobilePrint NewPrint(ICartService cart, Product product) =>
            cart.CreateItem(TemplateHelper.CreatePrintTemplate(6, 4, 0, 0, 10), product);

        [Fact]
        public async Task CartAddsChangesAndRemovesItemsAndIsLoadedAgainFromTheDeviceCart()
        {
            var cartService = App.Container.GetInstance<ICartService>();
            await cartService.Clear();
            await cartService.Load();

            var small = NewPrint(cartService, Print4x6);
            var large = NewPrint(cartService, Print5x7);
            await cartService.AddToCart(small);
            await cartService.AddToCart(large);
            await cartService.RemoveSingleItem(large);
            // As the cart page commits a quantity: the rows are laid out again, nothing saves.
            small.RelativeQuantity = 100;
            cartService.CurrentCart.SetupPrintGlobalQuantities();
            cartService.RefreshTotals();

            Assert.Equal(25.00m, cartService.CurrentCart.SubTotal);
            var deviceCart = await App.Container.GetInstance<ICartRepository>().Get();
            Assert.Equal(new[] { ("PRT4X6", 100) }, deviceCart.Prints.Select(p => (p.Sku, p.Quantity)));

            var reloaded = new CartService(App.Container.GetInstance<ICartRepository>(), App.Container.GetInstance<IFulfillmentService>());
            await reloaded.Load();

            var item = Assert.Single(reloaded.CurrentCart.GetAllItems());
            Assert.Equal(small.Id, item.Id);
            Assert.Equal(100, item.RelativeQuantity);
            Assert.Same(Print4x6, item.Product);
            Assert.Equal(25.00m, reloaded.CurrentCart.SubTotal);
        }

        [Fact]
        public void TierPriceFollowsTheQuantityOfTheProductOverTheWholeCart()
        {
            var cart = new MobileCart();
            var cartService = App.Container.GetInstance<ICartService>();
            var first = NewPrint(cartService, Print4x6);
            var second = NewPrint(cartService, Print4x6);
            first.RelativeQuantity = 60;
            second.RelativeQuantity = 30;
            cart.Add(first);
            cart.Add(second);
            cart.RefreshTotals();
            Assert.Equal(0.29m, cart.GetUnitPrice(first));

            second.RelativeQuantity = 40;
            cart.RefreshTotals();

            Assert.Equal(0.25m, cart.GetUnitPrice(first));
            Assert.Equal(25.00m, cart.SubTotal);
        }

        [Fact]
        public void PromoAnswerLowersTheTotalByItsDiscountItsShippingShareAndWhatABalancePays()
        {
            var cart = new MobileCart { ShippingCost = 4.99m };
            var print = NewPrint(App.Container.GetInstance<ICartService>(), Print4x6);
            print.RelativeQuantity = 10;
            cart.Add(print);

            cart.SaveAppliedDiscount(new List<DiscountModel>
            {
                new DiscountModel { PromoCode = "SAVE10", TotalDiscount = 0.29 },
                new DiscountModel { PromoCode = "SHIPFREE", ShippingDiscountPercent = 100 },
                new DiscountModel { PromoCode = "GIFT25", TotalityDiscount = 1.00 },
            });

            Assert.Equal(2.90m, cart.SubTotal);
            Assert.Equal(2.90m - 0.29m - 1.00m, cart.Total);
        }

        [Fact]
        public async Task ItemsWhoseProductLeftTheCatalogueAreDroppedOnLoad()
        {
            var cartService = App.Container.GetInstance<ICartService>();
            await cartService.Clear();
            var gone = NewProduct("GONE", 1, ProductType.Print, "1,1:1.00");
            await cartService.AddToCart(NewPrint(cartService, gone));
            await cartService.AddToCart(NewPrint(cartService, Print5x7));
            await cartService.Save();

            var reloaded = new CartService(App.Container.GetInstance<ICartRepository>(), App.Container.GetInstance<IFulfillmentService>());
            await reloaded.Load();

            Assert.Equal(new[] { "PRT5X7" }, reloaded.CurrentCart.GetAllItems().Select(p => p.ProductSku));
        }

        [Fact]
        public async Task OrderHistoryIsReadFromTheOrdersAnswerAndAFailureGivesNull()
        {
            using var listener = Listen();
            var history = App.Container.GetInstance<IOrderHistoryService>();

            var reading = history.GetOrderHistory(App.MobileApp.ClientDetails);
            var (path, body) = await Answer(listener, 200,
                "{\"Orders\":[{\"OrderId\":\"R100\",\"CreationDateTime\":\"2026-01-02T10:00:00Z\",\"PreviewPath\":\"http://127.0.0.1/p.jpg\",\"Status\":2}]}");
            var orders = (await reading).Orders;

            Assert.Equal("/api/Orders", path);
            Assert.Equal("Cosus", (string)body["Tenant"]);
            Assert.Equal(App.MobileApp.ClientDetails.ClientId.ToString(), (string)body["ClientId"]);
            var order = Assert.Single(orders);
            Assert.Equal(("R100", 2, "http://127.0.0.1/p.jpg"), (order.OrderId, order.Status, order.PreviewPath));
            Assert.Equal(new DateTime(2026, 1, 2, 10, 0, 0, DateTimeKind.Utc), order.CreationDateTime.ToUniversalTime());

            var failing = history.GetOrderHistory(App.MobileApp.ClientDetails);
            await Answer(listener, 500, "");
            Assert.Null(await failing);
        }

        [Fact]
        public async Task OrderDetailsAreReadFromTheDetailsAnswer()
        {
            using var listener = Listen();
            var details = App.Container.GetInstance<IOrderDetailsService>();
            var itemGuid = Guid.NewGuid();

            var reading = details.GetItemDetailsForOrder("R100");
            var (path, body) = await Answer(listener, 200,
                "{\"Order\":{\"PreviewPath\":\"p.jpg\",\"Status\":3,\"OrderData\":\"<TPXXML />\",\"PaymentData\":\"{}\"," +
                "\"ItemGroup\":[{\"Items\":[{\"GUID\":\"" + itemGuid + "\",\"Status\":1,\"IsCancellable\":true}]}]}}");
            var order = (await reading).Order;

            Assert.Equal("/api/OrderItemDetails", path);
            Assert.Equal("R100", (string)body["OrderId"]);
            Assert.Equal((3, "<TPXXML />", "{}"), (order.Status, order.OrderData, order.PaymentData));
            var item = Assert.Single(Assert.Single(order.ItemGroup).Items);
            Assert.Equal((itemGuid, true), (item.GUID, item.IsCancellable));
        }

        [Fact]
        public async Task StartingAnOrderSendsTheTokenAndKeepsTheUploadLocations()
        {
            using var listener = Listen();
            var cart = new MobileCart();

            var starting = cart.StartOrder();
            var (jwtPath, _) = await Answer(listener, 200, "tok-123");
            var (path, body, bearer) = await AnswerWithBearer(listener, 200,
                "{\"OrderId\":\"R200\",\"AssetDestination\":\"http://127.0.0.1:1/dev/assets/R200\",\"AssetSasToken\":\"?sv=1\",\"OrderDestination\":\"http://127.0.0.1:1/dev/orders\",\"OrderSasToken\":\"\"}");

            Assert.True(await starting);
            Assert.Equal("/api/GenerateJwt", jwtPath);
            Assert.Equal(("/api/OrderStarter", "Bearer tok-123", ""), (path, bearer, (string)body["OrderId"]));
            Assert.Equal(("R200", "http://127.0.0.1:1/dev/assets/R200", "?sv=1"), (cart.StartOrderResult.OrderId, cart.StartOrderResult.AssetDestination, cart.StartOrderResult.AssetSasToken));
        }

        [Fact]
        public async Task ShipToHomeFulfilmentNamesTheSkusItCannotMakeAndTakesTheFirstShippingOption()
        {
            using var listener = Listen();
            var cartService = new CartService(App.Container.GetInstance<ICartRepository>(), App.Container.GetInstance<IFulfillmentService>());
            var print = NewPrint(cartService, Print4x6);
            print.RelativeQuantity = 2;
            await cartService.AddToCart(print);
            await cartService.AddToCart(NewPrint(cartService, Card));

            var asking = cartService.GetFulfillmentDetails(MobileCart.ShipToHomeLocation);
            var (fulfilmentPath, fulfilment) = await Answer(listener, 200, "{\"Fulfillment\":{\"PRT4X6\":0,\"CARD5X7\":-1}}");
            var (shippingPath, shipping) = await Answer(listener, 200, "{\"ShippingCosts\":{\"Standard\":{\"Cost\":4.99},\"Overnight\":{\"Cost\":24.99}}}");

            Assert.True(await asking);
            Assert.Equal(("/api/Fulfillment", "ShipToHome", 2), (fulfilmentPath, (string)fulfilment["PickupLocation"], (int)fulfilment["Products"]["PRT4X6"]));
            Assert.Equal("/api/ShippingCost", shippingPath);
            Assert.Equal(new[] { "CARD5X7" }, cartService.UnfulfillableSkus);
            Assert.False(cartService.NoFulfillmentIssue);
            Assert.True(cartService.CurrentCart.IsShipToHome());
            Assert.Equal(4.99m, cartService.CurrentCart.ShippingCost);
            Assert.Equal(4.99m + 2 * 0.29m + 2.99m, cartService.CurrentCart.Total);
        }

        [Fact]
        public async Task ProjectCacheSavesLoadsAndDeletesAProjectOfItsProductType()
        {
            var projects = App.Container.GetInstance<IProjectCache>();
            var cartService = App.Container.GetInstance<ICartService>();
            var print = NewPrint(cartService, Card);
            var project = new SavedProjectTemplate { Product = print, Theme = new Theme { Id = "card-balloons", PageNames = new[] { "Front", "Inside" } }, PreviewImage = new byte[] { 1, 2, 3 } };

            await projects.SaveProject(project);
            var loaded = Assert.Single(await projects.LoadProjects("Card"), p => p.ProjectId == project.ProjectId);

            Assert.Equal("card-balloons", loaded.Theme.Id);
            Assert.Same(Card, loaded.Product.Product);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(loaded.PreviewPath));

            await projects.DeleteProject(loaded);
            Assert.DoesNotContain(await projects.LoadProjects("Card"), p => p.ProjectId == project.ProjectId);
            Assert.False(File.Exists(loaded.PreviewPath));
        }
    }
}
