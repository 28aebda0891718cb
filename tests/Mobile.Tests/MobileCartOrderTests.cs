/*
 * Tests the app's cart and project services against a three-product catalogue set before each
 * test. It adds, removes and requantifies prints under concurrent saves, then reloads the cart
 * after a product leaves the catalogue. It checks that tier prices follow a product's quantity
 * across all its cart lines, and how promo answers change subtotal, total and discount. It also
 * saves a card project, loads it, merges it into the cart and deletes it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models.Content;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Common.Models.Promo;
using Bradetec.Libraries.TemplateRender;
using Mobile.Models;
using Mobile.Services.Cart;
using Mobile.Services.Project;
using Mobile.Services.Shipping;
using Mobile.Services.Tenant;
using Xunit;

namespace Mobile.Tests
{
    /// <summary>
    /// The cart and project services resolved from App.Container as App registers them, with a
    /// catalogue of their own in App.TenantContext.
    /// </summary>
    [Collection("ServiceApi")]
    public class MobileCartOrderTests
    {
        /// <summary>
        /// Tier type 1: the 4x6 costs 0.29 each from quantity 1 and 0.25 each from quantity 100.
        /// </summary>
        static Product Print4x6 = NewProduct("PRT4X6", 1, ProductType.Print, "1,1:0.29,100:0.25");
        static Product Print5x7 = NewProduct("PRT5X7", 1, ProductType.Print, "1,1:0.99,50:0.89");
        /// <summary>
        /// The type name "Card" is the key that LoadProjects is later queried with.
        /// </summary>
        static Product Card = NewProduct("CARD5X7", 7, "Card", "1,1:2.99");

        static Product NewProduct(string sku, int typeId, string typeName, string tierPrice) => new Product
        {
            Id = sku,
            Sku = sku,
            LabSku = "LAB-" + sku,
            Type = new ProductType { Id = typeId, Name = typeName },
            Specifications = new Dictionary<string, string> { { "Width", "6" }, { "Height", "4" }, { "TierPrice", tierPrice } }
        };

        /// <summary>
        /// Runs before each test and rebuilds the tenant context, so every test starts with all
        /// three products even though one test removes the 5x7.
        /// </summary>
        public MobileCartOrderTests()
        {
            MobileApp.Start();
            App.TenantContext = new TenantContext { Code = RetailerCode.Cosus, Culture = App.CultureInfo, Products = new List<Product> { Print4x6, Print5x7, Card } };
        }

        /// <summary>
        /// A 6×4 print template from TemplateHelper, made into a cart item for the given product.
        /// </summary>
        static MobilePrint NewPrint(ICartService cart, Product product) =>
            cart.CreateItem(TemplateHelper.CreatePrintTemplate(6, 4, 0, 0, 10), product);

        [Fact]
        public async Task CartAddsChangesAndRemovesItemsAndIsLoadedAgainFromTheDeviceCart()
        {
            var cartService = App.Container.GetInstance<ICartService>();
            // Clear and then Load, so the device cart left by other tests does not leak in.
            await cartService.Clear();
            await cartService.Load();

            var small = NewPrint(cartService, Print4x6);
            var card = NewPrint(cartService, Card);
            await cartService.AddToCart(small);
            await cartService.AddToCart(NewPrint(cartService, Print5x7));
            await cartService.AddToCart(card);
            // Removing the card leaves the 4x6 and the 5x7.
            await cartService.RemoveSingleItem(card);
            // As the cart page commits a quantity: the rows are laid out again and the totals
            // refreshed, each of which saves, while the size views save from other threads.
            small.RelativeQuantity = 100;
            cartService.CurrentCart.SetupPrintGlobalQuantities();
            cartService.RefreshTotals();
            // Eight Save calls run at once on the thread pool; the saved cart must still hold
            // exactly the two prints afterwards.
            await Task.WhenAll(Enumerable.Range(0, 8).Select(_ => Task.Run(cartService.Save)));

            // Worked: 100 of the 4x6 reach the 100 tier, so 100 × 0.25 = 25.00, plus one 5x7 at
            // 0.99, giving 25.99.
            Assert.Equal(25.99m, cartService.CurrentCart.SubTotal);
            var deviceCart = await App.Container.GetInstance<ICartRepository>().Get();
            Assert.Equal(new[] { ("PRT4X6", 100), ("PRT5X7", 1) }, deviceCart.Prints.Select(p => (p.Sku, p.Quantity)));

            // The 5x7 leaves the catalogue before the next start.
            App.TenantContext.Products.Remove(Print5x7);
            // A new CartService over the same repository stands for the next start of the app.
            var reloaded = new CartService(App.Container.GetInstance<ICartRepository>(), App.Container.GetInstance<IFulfillmentService>());
            await reloaded.Load();

            // The 5x7 line is expected to be dropped on load because its product is no longer in
            // the catalogue.
            var item = Assert.Single(reloaded.CurrentCart.GetAllItems());
            Assert.Equal((small.Id, 100), (item.Id, item.RelativeQuantity));
            // The loaded line is tied to the catalogue's own product instance, not a copy.
            Assert.Same(Print4x6, item.Product);
            Assert.Equal(25.00m, reloaded.CurrentCart.SubTotal);
        }

        [Fact]
        public void TierPriceFollowsTheQuantityOfTheProductOverTheWholeCart()
        {
            // Two lines of the same product share one tier. 60 + 30 = 90 stays below 100, so each
            // costs 0.29.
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

            // Now 60 + 40 = 100 reaches the 0.25 tier, so the first line's unit price drops though
            // its own quantity did not change, and the subtotal is 100 × 0.25 = 25.00.
            second.RelativeQuantity = 40;
            cart.RefreshTotals();

            Assert.Equal(0.25m, cart.GetUnitPrice(first));
            Assert.Equal(25.00m, cart.SubTotal);
        }

        [Fact]
        public void PromoAnswerLowersTheTotalByItsDiscountItsShippingShareAndWhatABalancePays()
        {
            // Subtotal 10 × 0.29 = 2.90. The 4.99 shipping is absent from the expected total of
            // 1.61, matching the 100 percent shipping discount.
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
            // The summary's promo row: all that the codes take off.
            Assert.Equal(0.29m + 1.00m, cart.TotalDiscount);
        }

        [Fact]
        public async Task ProjectCacheSavesLoadsAndDeletesAProjectOfItsProductType()
        {
            var projects = App.Container.GetInstance<IProjectCache>();
            var cartService = App.Container.GetInstance<ICartService>();
            var print = NewPrint(cartService, Card);
            // The added text object becomes the template's last object, which is edited later
            // through Objects.Last().
            print.Template.AddObject(new TemplateText());
            var project = new SavedProjectTemplate { Product = print, Theme = new Theme { Id = "card-balloons", PageNames = new[] { "Front", "Inside" } }, PreviewImage = new byte[] { 1, 2, 3 } };

            await projects.SaveProject(project);
            // Other saved projects of type Card may exist, so the match is made on ProjectId.
            var loaded = Assert.Single(await projects.LoadProjects("Card"), p => p.ProjectId == project.ProjectId);

            Assert.Equal("card-balloons", loaded.Theme.Id);
            Assert.Same(Card, loaded.Product.Product);
            // The preview bytes are expected in a file at PreviewPath.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(loaded.PreviewPath));

            // The loaded project, its text changed, added to a cart that holds its card at 3: one
            // line, the edited card, at the line's quantity.
            await cartService.Clear();
            await cartService.AddToCart(print);
            print.RelativeQuantity = 3;
            ((TemplateText)loaded.Product.Template.Objects.Last()).SetUserText("Edited");
            await cartService.AddToCart(loaded.Product);
            var line = Assert.Single(cartService.CurrentCart.GetAllItems());
            Assert.Equal(("Edited", 3), (((TemplateText)line.Template.Objects.Last()).UserText, line.RelativeQuantity));

            // Deleting removes the project from the list and also its preview file.
            await projects.DeleteProject(loaded);
            Assert.DoesNotContain(await projects.LoadProjects("Card"), p => p.ProjectId == project.ProjectId);
            Assert.False(File.Exists(loaded.PreviewPath));
        }
    }
}
