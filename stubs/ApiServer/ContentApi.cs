// Stands in for the backend's card/theme content service: categories, themes (with their template
// pages and fonts served under /content) and the check of saved projects' themes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public partial class MainApi
    {
        private static List<string> Skus(JObject body)
            => body.SkuQuantities("Products").Keys.ToList();

        private bool ContentCatalogueMatches(JObject body)
        {
            var tenant = Tenant(body);
            return body.Int(tenant.ContentCatalogueId, "CatalogueId") == tenant.ContentCatalogueId;
        }

        /// <summary>Categories holding any of the requested products, as a bare array.</summary>
        private Task<IResult> Categories(HttpContext context, JObject body)
        {
            var skus = Skus(body);
            var baseUrl = Base(context);
            if (!ContentCatalogueMatches(body))
                return Task.FromResult(Wire.Json(new object[0]));

            var categories = _catalogue.Categories
                .Where(c => skus.Count == 0 || c.Products.Any(p => skus.Contains(p, StringComparer.OrdinalIgnoreCase)))
                .Select(c => CategoryWire(c, baseUrl));
            return Task.FromResult(Wire.Json(categories));
        }

        private static object CategoryWire(CategoryInfo c, string baseUrl) => new
        {
            c.Code,
            c.Name,
            ProductShot = baseUrl + "/content/images/" + c.Image,
            SubCategories = c.SubCategories.Select(s => CategoryWire(s, baseUrl)),
        };

        /// <summary>Themes of one category and sub-category for the requested products, as a bare array.</summary>
        private Task<IResult> Themes(HttpContext context, JObject body)
        {
            var skus = Skus(body);
            var category = body.Int(0, "Category");
            var subCategory = body.Int(0, "SubCategory");
            var baseUrl = Base(context);
            if (!ContentCatalogueMatches(body))
                return Task.FromResult(Wire.Json(new object[0]));

            var themes = _catalogue.Themes
                .Where(t => t.Category == category && t.SubCategory == subCategory)
                .Where(t => skus.Count == 0 || t.Products.Any(p => skus.Contains(p, StringComparer.OrdinalIgnoreCase)))
                .Select(t => ThemeWire(t, baseUrl));
            return Task.FromResult(Wire.Json(themes));
        }

        private object ThemeWire(ThemeInfo t, string baseUrl)
        {
            var counts = t.Pages.Select(p => _catalogue.PagePlaceholders.TryGetValue(p, out var c) ? c : (0, 0)).ToList();
            return new
            {
                t.Id,
                t.Name,
                t.DateAdded,
                t.PopularityIndex,
                t.Category,
                t.SubCategory,
                t.Products,
                Types = new[]
                {
                    new
                    {
                        CoverImages = new[] { baseUrl + "/content/images/" + t.Cover },
                        t.ThemeColor,
                        AvailableFontColors = t.FontColors,
                        DarkColoredTheme = t.Dark,
                    }
                },
                PageUrls = t.Pages.Select(p => baseUrl + "/content/templates/" + p),
                t.PageNames,
                FontPaths = t.Fonts.Select(f => baseUrl + "/content/fonts/" + f),
                AvailableFonts = new[] { "DejaVu Sans" },
                AvailableFontSize = t.FontSizes,
                t.MinQuantity,
                t.CornerType,
                t.SkuModifier,
                t.Orientation,
                NumberOfPhotos = counts.Sum(c => c.Item1),
                NumberOfTextPlaceholders = counts.Sum(c => c.Item2),
            };
        }

        /// <summary>For every requested product and theme id: whether the theme still exists for that product.
        /// The request is a map of product SKU to theme ids, at the top level or in one member.</summary>
        private Task<IResult> ValidateThemes(HttpContext context, JObject body)
        {
            var map = FindSkuThemeMap(body);
            if (map == null)
                return Task.FromResult(Wire.Bad("Expected a map of product SKU to theme ids."));

            var result = new Dictionary<string, Dictionary<string, bool>>();
            foreach (var entry in map.Properties())
            {
                var answers = new Dictionary<string, bool>();
                foreach (var id in entry.Value.Values<string>())
                {
                    answers[id] = _catalogue.Themes.Any(t => t.Id == id
                        && t.Products.Contains(entry.Name, StringComparer.OrdinalIgnoreCase));
                }
                result[entry.Name] = answers;
            }
            return Task.FromResult(Wire.Json(new { Themes = result }));
        }

        private static JObject FindSkuThemeMap(JObject body)
        {
            bool IsMap(JObject o) => o.Properties().Any() && o.Properties().All(p => p.Value is JArray);
            if (IsMap(body)) return body;
            foreach (var p in body.Properties())
            {
                if (p.Value is JObject o && IsMap(o)) return o;
            }
            // A ClientDetails-style body whose only map is empty asks about nothing.
            return body.Properties().Any(p => p.Value is JObject) ? new JObject() : null;
        }
    }
}
