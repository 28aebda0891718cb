// Stands in for the app's main backend API (POST {base}{route}): settings, products, JWT, order start,
// and the routing of each route name 003 gives (per environment) to its job.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public partial class MainApi
    {
        private readonly ServerSettings _settings;
        private readonly Catalogue _catalogue;
        private readonly BlobStore _blobs;
        private readonly JwtIssuer _jwt;

        private delegate Task<IResult> Job(HttpContext context, JObject body);
        private readonly Dictionary<string, Job> _routes;

        public MainApi(ServerSettings settings, Catalogue catalogue, BlobStore blobs, JwtIssuer jwt)
        {
            _settings = settings;
            _catalogue = catalogue;
            _blobs = blobs;
            _jwt = jwt;
            _routes = new Dictionary<string, Job>(StringComparer.OrdinalIgnoreCase);
            Add(Settings, "Settings");
            Add(Products, "Products");
            Add(GenerateJwt, "GenerateJwt");
            Add(StartOrder, "OrderStarter", "StartOrder");
            Add(VerifyAddress, "AddressVerification");
            Add(Categories, "Cards/Categories", "GetCategories");
            Add(Themes, "Cards/Themes", "Themes");
            Add(ValidateThemes, "ThemeValidation");
            Add(ShippingCost, "ShippingCost", "GetShippingCost");
            Add(WarehouseTime, "WarehouseTime", "GetWarehouseTime");
            Add(Fulfillment, "Fulfillment", "GetFulfillment");
            Add(Stores, "Stores");
            Add(Orders, "Orders");
            Add(OrderDetails, "OrderDetails");
            Add(PaymentDetails, "PaymentDetails");
            Add(OrderItemDetails, "OrderItemDetails");
            Add(CancelOrderItems, "CancelOrderItems");
            Add(ApplyPromo, "ApplyPromo");
            Add(RemovePromo, "RemovePromo");
            Add(RecalculateCart, "RecalculateCart");
            Add(CheckBalance, "CheckBalance");
        }

        private void Add(Job job, params string[] names)
        {
            foreach (var name in names) _routes[name] = job;
        }

        public async Task<IResult> Handle(HttpContext context, string route)
        {
            if (!_routes.TryGetValue((route ?? string.Empty).Trim('/'), out var job))
                return Wire.NotFound("No such service: " + route);

            var key = context.Request.Headers["Ocp-Apim-Subscription-Key"].ToString();
            if (key != _settings.ApiKey)
                return Wire.Refused("Access denied due to invalid subscription key.");

            JObject body;
            try
            {
                body = await Wire.ReadBody(context.Request);
            }
            catch (JsonException)
            {
                return Wire.Bad("The body is not JSON.");
            }
            return await job(context, body);
        }

        private string Base(HttpContext context) => Wire.BaseUrl(context.Request, _settings);

        private TenantInfo Tenant(JObject body) => _catalogue.GetTenant(body.Str("Tenant"));

        /// <summary>The request's culture, else the tenant's.</summary>
        private string Culture(JObject body)
        {
            var culture = body.Str("Culture");
            return culture.Length >= 2 ? culture : Tenant(body).Culture;
        }

        #region Settings
        private Task<IResult> Settings(HttpContext context, JObject body)
        {
            var tenant = Tenant(body);
            var baseUrl = Base(context);
            var settings = new Dictionary<string, object>(_catalogue.Config)
            {
                ["ServicesPromoEngine"] = tenant.PromoEngine,
                ["ServicesShipToHome"] = tenant.ShipToHome,
                ["ServicesShipToStore"] = tenant.ShipToStore,
                ["ServicesPayment"] = tenant.Payment,
                ["CatalogueId"] = tenant.CatalogueId,
                ["ContentCatalogueId"] = tenant.ContentCatalogueId,
                ["IsOrderCancellationEnabled"] = tenant.OrderCancellation,
                ["StorePhoneNumberForOrderCancellation"] = tenant.StorePhone,
                ["UrlPhotoCenterUploadBlobStorage"] = _settings.BlobEndpoint.TrimEnd('/') + "/" + BlobStore.Uploads,
                ["UrlPaymentToken"] = baseUrl + "/payment/token",
                ["UrlPaymentHostedPage"] = baseUrl + "/payment/HostedPage",
                ["UrlPaymentVendorPage"] = baseUrl + "/payment/vendor",
                ["UrlPaymentCompletePage"] = baseUrl + "/payment/Return",
                ["UrlHelpContent"] = baseUrl + "/help",
                ["WebViewWhiteList"] = string.Join(",", new[] { new Uri(baseUrl).Host, new Uri(_settings.BlobEndpoint).Host }.Distinct()),
            };
            return Task.FromResult(Wire.Json(settings));
        }
        #endregion

        #region Products
        /// <summary>Products grouped by type: [{ProductType: {..., Products: [...]}}], for the catalogue the
        /// tenant's settings name; any other catalogue id has no products.</summary>
        private Task<IResult> Products(HttpContext context, JObject body)
        {
            var tenant = Tenant(body);
            var culture = Culture(body);
            var baseUrl = Base(context);
            if (body.Int(tenant.CatalogueId, "CatalogueId") != tenant.CatalogueId)
                return Task.FromResult(Wire.Json(new object[0]));

            var groups = _catalogue.ProductTypes.Select(type => new
            {
                ProductType = ProductTypeWire(type, culture, baseUrl)
            });
            return Task.FromResult(Wire.Json(groups));
        }

        private object ProductTypeWire(ProductTypeInfo type, string culture, string baseUrl)
        {
            var image = baseUrl + "/content/images/" + type.Image;
            var lowest = type.Products.Min(p => TierPrices.Lowest(p.TierPrice));
            var texts = new[]
            {
                Wire.Localization("Title", type.Title, culture),
                Wire.Localization("TitleSingular", type.TitleSingular, culture),
                Wire.Localization("TitleProductOption", type.Title, culture),
                Wire.Localization("StartingPrice", "Starting at " + Money(lowest, culture), culture),
                Wire.Localization("DefaultUserText", type.DefaultUserText, culture),
            };
            return new
            {
                type.Id,
                type.Name,
                Localizations = texts,
                // A value may list several entries "name:label,name:label" (the editor's Operation
                // buttons and their labels); a plain value is its own label.
                Attributes = type.Attributes.Select(a => new
                {
                    Name = new[] { Wire.Localization(a.Key, a.Key, culture) },
                    Value = a.Value.Split(',').Select(v => Wire.Localization(v.Split(':')[0], v.Split(':').Last(), culture)),
                }),
                Images = Images(image, type.Image, culture),
                SmallPreviewImageFileName = image,
                Products = type.Products.Select(p => ProductWire(type, p, culture, image)),
            };
        }

        private object ProductWire(ProductTypeInfo type, ProductInfo p, string culture, string image)
        {
            var (_, sets) = TierPrices.Parse(p.TierPrice);
            var tierText = string.Join(", ", sets.Select(s => $"{s.Min}+ {Money(s.Price, culture)}"));
            var texts = new[]
            {
                Wire.Localization("ShortDescription", p.Title, culture),
                Wire.Localization("Description", $"{p.Title} ({Size(p)}), {p.Material}", culture),
                Wire.Localization("TieredPriceFormat", tierText, culture),
            };
            var specs = new Dictionary<string, string>
            {
                ["Width"] = Num(p.Width),
                ["Height"] = Num(p.Height),
                ["Wrap"] = Num(p.Wrap),
                ["Size"] = Size(p),
                ["TierPrice"] = p.TierPrice ?? string.Empty,
                ["ShipToHomeTierPrice"] = p.ShipToHomeTierPrice ?? string.Empty,
                ["MinimumDpi"] = p.MinimumDpi.ToString(CultureInfo.InvariantCulture),
                ["RenderDpiX"] = "300",
                ["RenderDpiY"] = "300",
                ["Material"] = p.Material ?? string.Empty,
                ["Producer"] = p.Producer ?? string.Empty,
                ["SourceOption"] = "Mobile",
                // A mug's picture wraps round it one way only, whatever the photo's orientation.
                ["FixedOrientation"] = (type.Name == "Mug").ToString().ToLowerInvariant(),
                // Prints can be made with a white border.
                ["ImageBorders"] = (type.Name == "Print").ToString().ToLowerInvariant(),
            };
            return new
            {
                p.Id,
                p.Sku,
                p.LabSku,
                Localizations = texts,
                Specifications = specs,
                Pricings = new[] { new { Price = (double)TierPrices.Lowest(p.TierPrice), Quantity = 1, Sku = p.Sku } },
                Attributes = new object[0],
                Images = Images(image, type.Image, culture),
            };
        }

        private static object[] Images(string url, string fileName, string culture)
            => new[] { 1, 2, 4 }.Select(t => (object)new { Type = t, Culture = culture, FilePath = url, FileName = fileName }).ToArray();

        private static string Size(ProductInfo p) => Num(p.Width) + "x" + Num(p.Height);

        private static string Num(double value) => value.ToString("0.##", CultureInfo.InvariantCulture);

        private static string Money(decimal value, string culture)
        {
            try
            {
                return value.ToString("C", CultureInfo.GetCultureInfo(culture));
            }
            catch (CultureNotFoundException)
            {
                return value.ToString("C", CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region JWT and order start
        /// <summary>The token as the raw body (the app uses the body verbatim as its bearer token).</summary>
        private Task<IResult> GenerateJwt(HttpContext context, JObject body)
        {
            var clientId = body.Str("ClientId", "ClientID");
            if (clientId.Length == 0)
                return Task.FromResult(Wire.Bad("ClientId is required."));
            return Task.FromResult(Wire.Text(_jwt.Issue(clientId, body.Str("Tenant"))));
        }

        /// <summary>Needs a bearer token issued here for the same client. A blank OrderId starts a new order;
        /// a known one is echoed with fresh upload locations.</summary>
        private async Task<IResult> StartOrder(HttpContext context, JObject body)
        {
            var header = context.Request.Headers["Authorization"].ToString();
            var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : string.Empty;
            var claims = _jwt.Validate(token);
            if (claims == null)
                return Wire.Refused("A valid bearer token is required.");

            var clientId = body.Str("ClientId", "ClientID");
            if (!string.Equals((string)claims["sub"], clientId, StringComparison.OrdinalIgnoreCase))
                return Results.Text("The token was issued to another client.", "text/plain", null, StatusCodes.Status403Forbidden);

            var orderId = body.Str("OrderId");
            if (orderId.Length > 0)
            {
                var start = await ReadStart(orderId);
                if (start == null || !string.Equals(start.ClientId, clientId, StringComparison.OrdinalIgnoreCase))
                    return Wire.NotFound("No such order for this client: " + orderId);
            }
            else
            {
                orderId = NewOrderId();
                var start = new OrderStart { OrderId = orderId, ClientId = clientId, Tenant = body.Str("Tenant"), Created = DateTime.UtcNow };
                await _blobs.WriteText(BlobStore.Records, "starts/" + orderId + ".json", JsonConvert.SerializeObject(start));
                await _blobs.WriteText(BlobStore.Records, "clients/" + clientId + "/" + orderId, orderId);
            }

            var asset = await _blobs.Location(BlobStore.Assets, orderId);
            var template = await _blobs.Location(BlobStore.Templates, orderId);
            var order = await _blobs.Location(BlobStore.Orders, orderId);
            var upload = await _blobs.Location(BlobStore.Uploads, clientId);
            return Wire.Json(new
            {
                OrderId = orderId,
                AssetDestination = asset.Destination,
                AssetSasToken = asset.SasToken,
                TemplateDestination = template.Destination,
                TemplateSasToken = template.SasToken,
                OrderDestination = order.Destination,
                OrderSasToken = order.SasToken,
                UploadDestination = upload.Destination,
                UploadSasToken = upload.SasToken,
            });
        }

        private static readonly Random IdRandom = new Random();

        /// <summary>Roll ids like "M2612141530427": 'M', the UTC time, and a random digit pair.</summary>
        private static string NewOrderId()
        {
            lock (IdRandom)
                return "M" + DateTime.UtcNow.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + IdRandom.Next(10, 100);
        }

        public class OrderStart
        {
            public string OrderId { get; set; }
            public string ClientId { get; set; }
            public string Tenant { get; set; }
            public DateTime Created { get; set; }
        }

        private async Task<OrderStart> ReadStart(string orderId)
        {
            if (orderId.IndexOfAny(new[] { '/', '\\' }) >= 0) return null;
            var text = await _blobs.ReadText(BlobStore.Records, "starts/" + orderId + ".json");
            return text == null ? null : JsonConvert.DeserializeObject<OrderStart>(text);
        }
        #endregion
    }
}
