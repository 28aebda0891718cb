// Stands in for the backend's product and content database: read from data/catalogue.json and the
// template pages beside it; every answer of the main API is computed from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public class Catalogue
    {
        public Dictionary<string, TenantInfo> Tenants { get; set; } = new Dictionary<string, TenantInfo>();
        public Dictionary<string, object> Config { get; set; } = new Dictionary<string, object>();
        public List<ProductTypeInfo> ProductTypes { get; set; } = new List<ProductTypeInfo>();
        public List<CategoryInfo> Categories { get; set; } = new List<CategoryInfo>();
        public List<ThemeInfo> Themes { get; set; } = new List<ThemeInfo>();
        public List<StoreInfo> Stores { get; set; } = new List<StoreInfo>();
        public Dictionary<string, TaxInfo> Tax { get; set; } = new Dictionary<string, TaxInfo>();
        public Dictionary<string, string> PostalCodes { get; set; } = new Dictionary<string, string>();
        public List<ShippingSpeedInfo> ShippingSpeeds { get; set; } = new List<ShippingSpeedInfo>();
        public List<PromoInfo> Promos { get; set; } = new List<PromoInfo>();
        public List<AccountInfo> PhotoCenterAccounts { get; set; } = new List<AccountInfo>();
        public Dictionary<string, int> OrderStatus { get; set; } = new Dictionary<string, int>();

        /// <summary>Placeholder counts per template page file, read from data/templates.</summary>
        [JsonIgnore] public Dictionary<string, (int Photos, int Texts)> PagePlaceholders { get; } = new Dictionary<string, (int, int)>();

        public static Catalogue Load(string dataFolder)
        {
            var catalogue = JsonConvert.DeserializeObject<Catalogue>(File.ReadAllText(Path.Combine(dataFolder, "catalogue.json")));
            var templates = Path.Combine(dataFolder, "templates");
            if (Directory.Exists(templates))
            {
                foreach (var file in Directory.GetFiles(templates, "*.json"))
                {
                    var objects = JObject.Parse(File.ReadAllText(file))["Objects"] as JArray ?? new JArray();
                    int photos = objects.Count(o => (int?)o["Type"] == 2 && (bool?)o["Placeholder"] == true);
                    int texts = objects.Count(o => (int?)o["Type"] == 3 && (bool?)o["Placeholder"] == true);
                    catalogue.PagePlaceholders[Path.GetFileName(file)] = (photos, texts);
                }
            }
            return catalogue;
        }

        public TenantInfo GetTenant(string code)
        {
            if (!string.IsNullOrWhiteSpace(code) && Tenants.TryGetValue(code, out var tenant))
                return tenant;
            return Tenants.Values.First();
        }

        public IEnumerable<(ProductTypeInfo Type, ProductInfo Product)> AllProducts()
            => ProductTypes.SelectMany(t => t.Products.Select(p => (t, p)));

        public (ProductTypeInfo Type, ProductInfo Product) FindProduct(string sku)
            => AllProducts().FirstOrDefault(x => string.Equals(x.Product.Sku, sku, StringComparison.OrdinalIgnoreCase));
    }

    public class TenantInfo
    {
        public string Country { get; set; }
        public string Culture { get; set; }
        public int CatalogueId { get; set; }
        public int ContentCatalogueId { get; set; }
        public string PhotoProvider { get; set; }
        public bool ShipToHome { get; set; }
        public bool ShipToStore { get; set; }
        public bool Payment { get; set; }
        public bool PromoEngine { get; set; }
        public bool OrderCancellation { get; set; }
        public string StorePhone { get; set; }
    }

    public class ProductTypeInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string TitleSingular { get; set; }
        public string DefaultUserText { get; set; }
        public string Image { get; set; }
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
        public List<ProductInfo> Products { get; set; } = new List<ProductInfo>();
    }

    public class ProductInfo
    {
        public int Id { get; set; }
        public string Sku { get; set; }
        public string LabSku { get; set; }
        public string Title { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        /// <summary>The border a wrapped product (a canvas) folds round its frame, in inches; 0 for none.</summary>
        public double Wrap { get; set; }
        public string TierPrice { get; set; }
        public string ShipToHomeTierPrice { get; set; }
        public int MinimumDpi { get; set; }
        public string Material { get; set; }
        public string Producer { get; set; }

        /// <summary>Tier string for the channel: ship-to-home falls back to the regular tiers when blank.</summary>
        public string Tiers(bool shipToHome)
            => shipToHome && !string.IsNullOrWhiteSpace(ShipToHomeTierPrice) ? ShipToHomeTierPrice : TierPrice;
    }

    public class CategoryInfo
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
        public List<string> Products { get; set; } = new List<string>();
        public List<CategoryInfo> SubCategories { get; set; } = new List<CategoryInfo>();
    }

    public class ThemeInfo
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Category { get; set; }
        public int SubCategory { get; set; }
        public List<string> Products { get; set; } = new List<string>();
        public DateTime DateAdded { get; set; }
        public int PopularityIndex { get; set; }
        public List<string> Pages { get; set; } = new List<string>();
        public List<string> PageNames { get; set; } = new List<string>();
        public List<string> Fonts { get; set; } = new List<string>();
        public string Cover { get; set; }
        public string ThemeColor { get; set; }
        public List<string> FontColors { get; set; } = new List<string>();
        public bool Dark { get; set; }
        public List<int> FontSizes { get; set; } = new List<int>();
        public int MinQuantity { get; set; }
        public List<int> CornerType { get; set; } = new List<int>();
        public string SkuModifier { get; set; }
        public int Orientation { get; set; }
    }

    public class StoreInfo
    {
        public string Id { get; set; }
        public string PlaceName { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Phone { get; set; }
        public int ReadyInHours { get; set; }
        public List<string> ProductTypes { get; set; } = new List<string>();
        public List<string> InStore { get; set; } = new List<string>();

        public string AddressSummary => $"{Street}, {City}, {Province} {PostalCode}";
    }

    public class TaxInfo
    {
        public double Default { get; set; }
        public Dictionary<string, double> Regions { get; set; } = new Dictionary<string, double>();
        public List<string> ShippingTaxed { get; set; } = new List<string>();
    }

    public class ShippingSpeedInfo
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public decimal BaseCost { get; set; }
        public decimal PerItem { get; set; }
        public decimal FreeOver { get; set; }
        public int MinDays { get; set; }
        public int MaxDays { get; set; }
        public int ProductionDays { get; set; }
    }

    public class PromoInfo
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int Type { get; set; }
        public decimal Percent { get; set; }
        public decimal Amount { get; set; }
        public decimal ShippingPercent { get; set; }
        public decimal Balance { get; set; }
        public string ProductType { get; set; }
        public int MinQuantity { get; set; }
        public bool Stackable { get; set; }
    }

    public class AccountInfo
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// The tier strings "type,min:price,min:price" read the way the app's price calculator reads
    /// them: type 1 standard, 2 block, 3 two-step (standard2).
    /// </summary>
    public static class TierPrices
    {
        public static (int Type, List<(int Min, decimal Price)> Sets) Parse(string tiers)
        {
            var sets = new List<(int, decimal)>();
            if (string.IsNullOrWhiteSpace(tiers)) return (0, sets);
            var parts = tiers.Split(',');
            if (!int.TryParse(parts[0], out var type)) return (0, sets);
            foreach (var part in parts.Skip(1))
            {
                var pair = part.Split(':');
                if (pair.Length == 2 && int.TryParse(pair[0], out var min)
                    && decimal.TryParse(pair[1], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var price))
                    sets.Add((min, price));
            }
            return (type, sets);
        }

        /// <summary>Total for a quantity: standard takes the unit price of the highest tier reached,
        /// standard2 charges the first price up to the second tier and the second price after it.</summary>
        public static decimal Total(string tiers, int quantity)
        {
            var (type, sets) = Parse(tiers);
            if (sets.Count == 0 || quantity <= 0) return 0m;
            if (type == 3 && sets.Count == 2)
            {
                int switchAt = sets[1].Min - 1;
                return switchAt < quantity
                    ? sets[0].Price * switchAt + sets[1].Price * (quantity - switchAt)
                    : sets[0].Price * quantity;
            }
            var unit = sets.Where(s => quantity >= s.Min).Select(s => s.Price).LastOrDefault();
            return unit * quantity;
        }

        /// <summary>The lowest unit price any quantity reaches ("starting at").</summary>
        public static decimal Lowest(string tiers)
        {
            var (_, sets) = Parse(tiers);
            return sets.Count == 0 ? 0m : sets.Min(s => s.Price);
        }
    }
}
