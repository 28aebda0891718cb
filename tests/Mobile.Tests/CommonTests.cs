/*
 * Tests shared library code against known inputs. It covers tier pricing in PriceCalculator, and
 * an order that is built, written as XML or JSON, detected, read back and round-tripped through a
 * file. It also covers a device cart persisted in the file cache, the one-repository-per-source
 * album provider, a cloud repository with no user, and culture fallback for localized values. The
 * helpers build the products and the order, so each test starts from the same data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Caching;
using Bradetec.Libraries.Caching.Caches;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Cart;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Common.Repositories;
using Xunit;
using Attribute = Bradetec.Libraries.Common.Models.Product.Attribute;

namespace Mobile.Tests
{
    using Localization = Bradetec.Libraries.Common.Models.Localization;

    public class CommonTests
    {
        /// <summary>
        /// Prices come only from the given specifications, plus a single Pricing entry when a plain
        /// price is passed. With neither, GetCost is expected to return -1.
        /// </summary>
        static Product ProductWith(Dictionary<string, string> specifications, double? plainPrice = null)
        {
            var product = new Product { Specifications = specifications };
            if (plainPrice.HasValue)
                product.Pricings.Add(new Pricing { Price = plainPrice.Value });
            return product;
        }

        [Fact]
        public void ProductCostComesFromTheShipToHomeTierThenTheRegularTierThenThePlainPrice()
        {
            // Each tier string is the tier type followed by quantity:price pairs;
            // 1,1:5.00,100:4.00 means type 1, 5.00 from quantity 1 and 4.00 from quantity 100.
            var tiers = new Dictionary<string, string>
            {
                ["TierPrice"] = "1,1:5.00,100:4.00",
                ["ShipToHomeTierPrice"] = "1,1:6.00,100:5.00"
            };
            // Type 3 with a second tier starting at 101, so that the split between tiers can be
            // seen in the total.
            var regularOnly = new Dictionary<string, string> { ["TierPrice"] = "3,1:5.00,101:4.00" };

            // With ship-to-home true, the ship-to-home tiers apply: 150 reaches the 100 tier,
            // giving 150 × 5.00 = 750.00.
            Assert.Equal(750.00M, PriceCalculator.GetCost(ProductWith(tiers), CostQueryType.TotalCost, 150, true));
            // With ship-to-home false, the regular tiers apply: 150 × 4.00 = 600.00.
            Assert.Equal(600.00M, PriceCalculator.GetCost(ProductWith(tiers), CostQueryType.TotalCost, 150, false));
            // Tier type 3 prices the quantities in each tier at that tier's price.
            Assert.Equal(700.00M, PriceCalculator.GetCost(ProductWith(regularOnly), CostQueryType.TotalCost, 150, true));
            // DisplayCost gives the unit price of the tier that the quantity reaches, here 4.00
            // for 150.
            Assert.Equal(4.00M, PriceCalculator.GetCost(ProductWith(regularOnly), CostQueryType.DisplayCost, 150, true));
            // The plain price is returned as is: quantity 3 at 2.5 gives 2.50, not 7.50.
            Assert.Equal(2.50M, PriceCalculator.GetCost(ProductWith(new Dictionary<string, string>(), 2.5), CostQueryType.TotalCost, 3, false));
            Assert.Equal(-1.0M, PriceCalculator.GetCost(ProductWith(new Dictionary<string, string>()), CostQueryType.TotalCost, 3, false));
            // An unrecognised tier type, 9, gives 0 rather than -1.
            Assert.Equal(0M, PriceCalculator.GetCost("9,1:5.00,100:4.00", CostQueryType.TotalCost, 150));
        }

        /// <summary>
        /// Builds order R1 with one ship-to-home item, two-day shipping, shipping of 5 and a tax
        /// rate of 0.13. The 16.95 asserted later equals (10 + 5) × 1.13.
        /// </summary>
        static JALVIBEXOrder BuildOrder()
        {
            var order = new JALVIBEXOrder();
            var customer = new JALVIBEXOrderCustomer { FirstName = "Ann", LastName = "Lee", Email = "ann@example.com" };
            // The roll id R1 is what GetNextOrderItemId builds item ids from, which the test
            // expects to give R1_01.
            order.Initialize("R1", Guid.NewGuid(), customer);
            // The Mobile origin and the fr-CA culture are read back as IsMobileOrder and
            // GetCulture.
            order.CreateBirthCertificate(JALVIBEXOrderOrigin.OriginType.Mobile, Guid.NewGuid().ToString(), string.Empty, "fr-CA");
            // The ShipToHome pickup location is expected to read back as DeliveryType.Delivery.
            order.OrderInformation.PickupLocation = JALVIBEXOrderHelper.ShipToHome;
            // Shipping method code "2" is expected to read back as ShippingOptionType.TwoDay.
            order.OrderInformation.ShippingMethod = "2";
            var item = new JALVIBEXOrderItem { ID = order.GetNextOrderItemId(), ProductKey = "4x6", Quantity = 2, DisplayQuantity = 2, UnitTotal = 10 };
            // The date is stored as an item specific and must survive serialization unchanged.
            item.SetSpecific(SpecificationKey.FulfillmentDateMin, new DateTime(2024, 1, 2));
            order.OrderItems.Add(item);
            order.AssignTotals(order.CalculateSubtotal(), 0, 5);
            order.ApplyTaxRate(0.13);
            return order;
        }

        /// <summary>
        /// Each format's text must contain its marker, and DetermineOrderFormat must name that same
        /// format.
        /// </summary>
        [Theory]
        [InlineData(OrderFormat.Xml, "<TPXXML")]
        [InlineData(OrderFormat.Json, "\"BirthCertificate\"")]
        public void BuiltOrderIsWrittenAndReadBackWithItsFormatDetected(OrderFormat format, string marker)
        {
            var order = BuildOrder();
            Assert.Equal("R1_01", order.OrderItems[0].ID);
            Assert.Equal(16.95, order.OrderInformation.Payment.Total);

            var text = JALVIBEXOrderHelper.Serialize(order, format);
            Assert.Contains(marker, text);
            Assert.Equal(format, JALVIBEXOrderHelper.DetermineOrderFormat(text));

            // Passing Unknown makes Deserialize depend on detecting the format from the text
            // itself.
            var read = JALVIBEXOrderHelper.Deserialize(text, OrderFormat.Unknown);
            Assert.Equal("R1", read.GetRollId());
            Assert.Equal("Ann Lee", read.GetFriendlyName());
            Assert.Equal("fr-CA", read.GetCulture());
            Assert.True(read.IsMobileOrder());
            Assert.Equal(DeliveryType.Delivery, read.GetDeliveryType());
            Assert.Equal(Bradetec.Libraries.Common.Models.Shipping.ShippingOptionType.TwoDay, read.GetShippingMethod());
            Assert.Equal(16.95, read.OrderInformation.Payment.Total);
            Assert.Equal(new DateTime(2024, 1, 2), read.OrderItems[0].GetSpecificDate(SpecificationKey.FulfillmentDateMin));
        }

        [Fact]
        public void OrderSavedToFileLoadsBack()
        {
            // The GUID folder does not exist yet, so Save is expected to create it; the test
            // deletes the folder recursively afterwards.
            var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString(), "R1.xml");
            BuildOrder().Save(path);

            var read = JALVIBEXOrderHelper.Load(path);
            Assert.Equal("R1", read.GetRollId());
            Assert.Single(read.OrderItems);
            System.IO.Directory.Delete(System.IO.Path.GetDirectoryName(path), true);
        }

        [Fact]
        public void TextThatIsNeitherXmlNorJsonGivesNoOrder()
        {
            // Text that is neither format gives null rather than an exception.
            Assert.Null(JALVIBEXOrderHelper.Deserialize("not an order", OrderFormat.Unknown));
        }

        /// <summary>
        /// Each call wraps a new cache adapter, so a cart read through it shows only what was
        /// persisted.
        /// </summary>
        static DeviceCartRepository NewCart() => new DeviceCartRepository(new CacheRepository(new MobileDeviceFileCacheDataAdapter()));

        [Fact]
        public async Task DeviceCartIsSavedAndLoadedByANewRepository()
        {
            // Clears first, since the file store may still hold a cart from an earlier run.
            await NewCart().Clear();
            var cart = NewCart();
            var print = new PrintOrderItem { Sku = "4x6", Quantity = 3, UnitPrice = 0.5 };
            await cart.Add(print);
            await cart.Add(new SimpleOrderItem { Sku = "mug", Quantity = 1 });
            await cart.Add(new DigitalOrderItem { Sku = "digital" });
            // Deleting the 4x6 leaves the 5x7 added next as the only print.
            await cart.Delete(print);
            await cart.Add(new PrintOrderItem { Sku = "5x7", Quantity = 2 });

            // Read through a separate repository, the cart is expected to keep each item kind in
            // its own list.
            var loaded = await NewCart().Get();
            Assert.Equal("5x7", loaded.Prints.Single().Sku);
            Assert.Equal(2, loaded.Prints.Single().Quantity);
            Assert.Equal("mug", loaded.SimpleItems.Single().Sku);
            Assert.Equal("digital", loaded.DigitalItems.Single().Sku);

            await NewCart().Clear();
            Assert.Empty((await NewCart().Get()).Prints);
        }

        [Fact]
        public void AlbumRepositoryProviderHandsOutOneRepositoryPerSource()
        {
            // The provider holds one repository per RepositorySource. A second AddProvider for the
            // same source throws ArgumentException, AddOrReplaceProvider swaps the entry, and an
            // unregistered source gives null.
            var provider = new WhiteLabelCloudAlbumRepositoryProvider();
            var facebook = new WhiteLabelCloudAlbumRepository(RepositorySource.Facebook, WhiteLabelCloudAlbumRepository.FACEBOOK_PROVIDER_NAME, "user");
            provider.AddProvider(facebook);

            Assert.Same(facebook, provider.GetProvider(RepositorySource.Facebook));
            Assert.Null(provider.GetProvider(RepositorySource.GooglePhoto));
            Assert.Throws<ArgumentException>(() => provider.AddProvider(new WhiteLabelCloudAlbumRepository(RepositorySource.Facebook, "other", "user")));

            var replacement = new WhiteLabelCloudAlbumRepository(RepositorySource.Facebook, "other", "user");
            provider.AddOrReplaceProvider(replacement);
            Assert.Same(replacement, provider.GetProvider(RepositorySource.Facebook));
        }

        [Fact]
        public async Task CloudRepositoryWithoutUserSendsNothingAndFindsNoAlbums()
        {
            // With an empty user name, the repository is expected to have no token, list no albums
            // and find no album by id.
            var repository = new WhiteLabelCloudAlbumRepository(RepositorySource.AlrezaPhoto, WhiteLabelCloudAlbumRepository.PHOTO_CENTER_PROVIDER_NAME_US, "");

            Assert.False(await repository.HasRepoToken());
            Assert.Empty(await repository.GetAll());
            Assert.Null(await repository.GetById(1));
        }

        static Localization L(string name, string value, string culture) => new Localization { Name = name, Value = value, Culture = culture };

        [Theory]
        [InlineData("fr-CA", "Tirage")]
        [InlineData("fr-FR", "Tirage")]
        [InlineData("de-DE", "Print")]
        public void AttributeValuesFallBackFromExactToLanguageToAnyCulture(string culture, string expected)
        {
            // One attribute whose Name and Value each hold en-US and fr-CA entries. The returned
            // item's Name is expected to come from the matching Value entry.
            var attributes = new List<Attribute>
            {
                new Attribute
                {
                    Name = { L("Title", "", "en-US"), L("Title", "", "fr-CA") },
                    Value = { L("Print", "", "en-US"), L("Tirage", "", "fr-CA") }
                }
            };

            // fr-CA matches exactly, fr-FR falls back to the fr-CA entry that shares its language,
            // and de-DE matches neither, so it takes the first entry, en-US.
            var values = attributes.GetLocalizations("Title", culture);
            Assert.Equal(expected, values.First().Name);
        }

        [Theory]
        [InlineData("fr-CA", "Tirage")]
        [InlineData("de-DE", "Print")]
        public void LocalizedValueFallsBackToTheFirstEntryOfTheKey(string culture, string expected)
        {
            // Key lookup ignores case, since "title" finds "Title". A missing key gives an empty
            // string, not null.
            var localizations = new List<Localization> { L("Title", "Print", "en-US"), L("Title", "Tirage", "fr-CA") };

            Assert.Equal(expected, localizations.GetValue("title", culture));
            Assert.Equal(string.Empty, localizations.GetValue("Missing", culture));
        }
    }
}
