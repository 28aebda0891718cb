using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Cart;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.TemplateRender;
using Mobile.Models;
using Mobile.Services.Shipping;
using Xamarin.Forms;

namespace Mobile.Services.Cart
{
    using Product = Bradetec.Libraries.Common.Models.Product.Product;

    /// <summary>
    /// Keeps the one cart of the app. The items and their quantities are saved as the device cart
    /// (ICartRepository); the whole cart, with templates and delivery, is saved next to it as JSON
    /// (CartCache). Loading takes the items the device cart lists, with their quantities, from the
    /// saved cart (all of them once the device cart has expired), and joins each to the product of
    /// the current catalogue with the same SKU.
    /// </summary>
    public class CartService : ICartService
    {
        private readonly ICartRepository _cartRepository;
        private readonly IFulfillmentService _fulfillmentService;
        private readonly CartCache _cartCache = new CartCache();
        private readonly object _lock = new object();
        // Saves and clears of the stored cart follow one another: the device cart is written
        // afresh each time, and one begun while another runs would add its items beside it.
        private readonly SemaphoreSlim _storage = new SemaphoreSlim(1, 1);
        private bool _isLocked;
        private List<string> _unfulfillableSkus = new List<string>();

        public CartService(ICartRepository cartRepository, IFulfillmentService fulfillmentService)
        {
            _cartRepository = cartRepository;
            _fulfillmentService = fulfillmentService;
        }

        public MobileCart CurrentCart { get; private set; } = new MobileCart();

        public ObservableCollection<CartCell> CartCells => CurrentCart.CartCells;

        public IList<SummaryItem> HasInstanceOfSummaryItems { get; set; } = new List<SummaryItem>();

        public void ClearSummaryItemsInstance()
        {
            HasInstanceOfSummaryItems = new List<SummaryItem>();
        }

        #region Storage

        public async Task Load()
        {
            var saved = await _cartCache.Load<MobileCart>() ?? new MobileCart();
            var deviceCart = await _cartRepository.Get();
            var quantities = deviceCart.Prints.Concat<CartItem>(deviceCart.SimpleItems).ToDictionary(i => i.Id, i => i.Quantity);

            var cart = new MobileCart();
            CopyCheckoutDetails(saved, cart);
            foreach (var print in saved.GetAllItems())
            {
                // The device cart's entries expire; once they have, the saved cart stands alone.
                if (quantities.Count > 0)
                {
                    if (!quantities.TryGetValue(print.Id, out var quantity)) continue;
                    print.RelativeQuantity = quantity;
                    print.PreviousQuantity = quantity.ToString();
                }
                // An item whose product has left the catalogue cannot be priced and is dropped.
                print.Product = App.TenantContext?.GetProductBySku(print.ProductSku);
                if (print.Product == null) continue;
                cart.Add(print);
            }

            CurrentCart = cart;
            CurrentCart.RefreshTotals();
            // Rows laid out again after a quantity change, and print options, are kept once the
            // change that raised them has been made (a print option reaches each print after it).
            var kept = new[] { nameof(MobileCart.Items), nameof(MobileCart.PrintFinish), nameof(MobileCart.PrintBorder), nameof(MobileCart.PrintAutoCorrect) };
            CurrentCart.PropertyChanged += (sender, e) => { if (kept.Contains(e.PropertyName)) Device.BeginInvokeOnMainThread(() => Save()); };
        }

        /// <summary>
        /// Writes the device cart afresh from the items, then the whole cart.
        /// </summary>
        public async Task Save()
        {
            await _storage.WaitAsync();
            try
            {
                await _cartRepository.Clear();
                foreach (var print in CurrentCart.GetAllItems())
                {
                    await _cartRepository.Add(ToCartItem(print));
                }
                await _cartCache.Save(CurrentCart);
            }
            finally
            {
                _storage.Release();
            }
        }

        public async Task Clear()
        {
            CurrentCart.Clear();
            ClearSummaryItemsInstance();
            await _storage.WaitAsync();
            try
            {
                await _cartRepository.Clear();
                await _cartCache.Clear<MobileCart>();
            }
            finally
            {
                _storage.Release();
            }
        }

        private CartItem ToCartItem(MobilePrint print)
        {
            CartItem item = print.IsProductTypePrint() ? (CartItem)new PrintOrderItem() : new SimpleOrderItem();
            item.Id = print.Id;
            item.Sku = print.ProductSku;
            item.Quantity = print.RelativeQuantity;
            item.UnitPrice = (double)CurrentCart.GetUnitPrice(print);
            item.BasePrice = item.UnitPrice;
            item.Date = print.CreationDate;
            item.PreviewImageURL = print.PreviewPath;
            item.FulfillmentType = print.FulfillmentType;
            return item;
        }

        private static void CopyCheckoutDetails(MobileCart from, MobileCart to)
        {
            to.BillTo = from.BillTo ?? to.BillTo;
            to.ShipTo = from.ShipTo ?? to.ShipTo;
            to.MembershipNumber = from.MembershipNumber;
            to.PickupLocation = from.PickupLocation;
            to.StartOrderResult = from.StartOrderResult;
            to.PrintFinish = from.PrintFinish;
            to.PrintBorder = from.PrintBorder;
            to.PrintAutoCorrect = from.PrintAutoCorrect;
            to.TaxRate = from.TaxRate;
            to.ShippingTaxRate = from.ShippingTaxRate;
            to.ShippingCost = from.ShippingCost;
            to.ShippingMethod = from.ShippingMethod;
            to.ShippingMethodDescription = from.ShippingMethodDescription;
            to.ShippingCosts = from.ShippingCosts ?? to.ShippingCosts;
            to.Discounts = from.Discounts;
            to.TotalDiscount = from.TotalDiscount;
            to.PromoCodeApplied = from.PromoCodeApplied;
            to.OrderPaymentAuth = from.OrderPaymentAuth;
            to.UploadImagesToPhotoCenter = from.UploadImagesToPhotoCenter;
        }

        #endregion

        #region Items

        /// <summary>
        /// A new item of the product, holding the template, with the cart's print options for
        /// prints and the product's quantity rules for everything else.
        /// </summary>
        public MobilePrint CreateItem(Template template, Product product)
        {
            var print = new MobilePrint
            {
                Product = product,
                Template = template,
                CreationDate = DateTime.UtcNow
            };

            if (print.IsProductTypePrint())
            {
                print.FinishType = CurrentCart.PrintFinish;
                print.Border = CurrentCart.PrintBorder;
                print.AutoCorrect = CurrentCart.PrintAutoCorrect;
            }
            else
            {
                print.InitializeProductValues();
            }

            print.UnitPrice = PriceCalculator.GetCost(product, CostQueryType.UnitCost, print.RelativeQuantity, CurrentCart.IsShipToHome());
            return print;
        }

        /// <summary>
        /// An item already in the cart (the same Id) stays one line, which now holds this item.
        /// </summary>
        public Task AddToCart(MobilePrint print)
        {
            CurrentCart.Add(print);
            CurrentCart.RefreshTotals();
            return Task.CompletedTask;
        }

        public Task AddPrintsToCart(IEnumerable<MobilePrint> prints)
        {
            CurrentCart.InsertPrintItems(prints.Where(p => !CurrentCart.GetAllItems().Any(c => c.Id == p.Id)));
            CurrentCart.RefreshTotals();
            return Task.CompletedTask;
        }

        public async Task RemoveSingleItem(MobilePrint print)
        {
            CurrentCart.Remove(print);
            CurrentCart.RefreshTotals();
            await Save();
        }

        public async Task RemoveMultipleItems(IEnumerable<MobilePrint> prints)
        {
            foreach (var print in prints.ToList()) CurrentCart.Remove(print);
            CurrentCart.RefreshTotals();
            await Save();
        }

        public Task RemovePrintsForPhotoFromCart(Photo photo)
        {
            var prints = CurrentCart.GetItemsOfType(ProductType.Print).Where(p => p.HasPhoto(photo)).ToList();
            return RemoveMultipleItems(prints);
        }

        public Task RemovePrintsForPhotosFromCart(IEnumerable<Photo> photos, ProductType productType)
        {
            var photoList = photos.ToList();
            var prints = CurrentCart.GetAllItems()
                .Where(p => p.Product?.Type?.Id == productType.Id && photoList.Any(p.HasPhoto))
                .ToList();
            return RemoveMultipleItems(prints);
        }

        public Task<bool> DoesPhotoHavePrintInCart(Photo photo, ProductType productType)
        {
            return Task.FromResult(CurrentCart.GetAllItems().Any(p => p.Product?.Type?.Id == productType.Id && p.HasPhoto(photo)));
        }

        /// <summary>
        /// Gives every photo of the print items a print of each size asked for, and, with
        /// doRemoves, takes away the prints of the sizes not asked for.
        /// </summary>
        public async Task PerformGlobalSizeUpdate(List<Product> sizes, bool doRemoves)
        {
            var prints = CurrentCart.GetItemsOfType(ProductType.Print);
            var photos = prints.Select(p => p.FirstPhoto).Where(p => p != null)
                               .GroupBy(p => p.Guid).Select(g => g.First()).ToList();

            var added = new List<MobilePrint>();
            foreach (var size in sizes)
            {
                foreach (var photo in photos)
                {
                    if (CurrentCart.HasItemForPhotoAndProduct(photo, size)) continue;
                    added.Add(await Helpers.ViewModel.SetupTemplate(photo, size, true, true));
                }
            }
            CurrentCart.InsertPrintItems(added);

            if (doRemoves)
            {
                var keep = sizes.Select(s => s.Id).ToList();
                foreach (var print in CurrentCart.GetItemsOfType(ProductType.Print).Where(p => !keep.Contains(p.Product?.Id)))
                    CurrentCart.Remove(print);
            }

            CurrentCart.RefreshTotals();
            await Save();
        }

        /// <summary>
        /// Takes the prints of the given sizes out of the cart.
        /// </summary>
        public async Task PerformGlobalSizeRemove(List<Product> sizes, bool refresh)
        {
            foreach (var size in sizes) CurrentCart.RemoveAllPrintsBySku(size);
            if (refresh) CurrentCart.RefreshTotals();
            await Save();
        }

        public int TotalItemsInCart() => CurrentCart.TotalItemsInCart;

        #endregion

        #region Lock

        /// <summary>
        /// Marks the cart as being changed by a page, so other pages leave it alone until Unlock.
        /// </summary>
        public void Lock()
        {
            lock (_lock) _isLocked = true;
        }

        public void Unlock()
        {
            lock (_lock) _isLocked = false;
        }

        public bool IsLocked()
        {
            lock (_lock) return _isLocked;
        }

        #endregion

        #region Prices

        /// <summary>
        /// Prices and totals after a change to the items, which is then saved.
        /// </summary>
        public void RefreshTotals()
        {
            CurrentCart.RefreshTotals();
            Save();
        }

        /// <summary>
        /// Joins each item again to the product of the current catalogue with its SKU, so prices
        /// follow the catalogue of the region the app runs for.
        /// </summary>
        public void ResetRegionalPriceDetails()
        {
            foreach (var print in CurrentCart.GetAllItems())
            {
                var product = App.TenantContext?.GetProductBySku(print.ProductSku);
                if (product != null) print.Product = product;
            }
            CurrentCart.RefreshTotals();
        }

        #endregion

        #region Fulfillment

        public IEnumerable<string> UnfulfillableSkus => _unfulfillableSkus;

        public bool NoFulfillmentIssue => !_unfulfillableSkus.Any();

        private IDictionary<string, int> GetProductQuantities() =>
            CurrentCart.GetAllItems().GroupBy(p => p.ProductSku).ToDictionary(g => g.Key, g => g.Sum(p => p.RelativeQuantity));

        /// <summary>
        /// Asks where each product of the cart can be made for the pickup location ("ShipToHome"
        /// or a store number). SKUs that cannot be made there are kept in UnfulfillableSkus. For
        /// shipping, the shipping options are read too and the first one is taken; for a store,
        /// its pickup time. False when the service could not be reached.
        /// </summary>
        public async Task<bool> GetFulfillmentDetails(string pickupLocation)
        {
            var products = GetProductQuantities();
            var response = await _fulfillmentService.GetFulfillment(pickupLocation, products, CurrentCart.StartOrderResult?.OrderId);
            if (response?.Fulfillment == null) return false;

            _unfulfillableSkus = products.Keys.Where(sku => response.GetFulfillmentType(sku) == FulfillmentType.None).ToList();
            foreach (var print in CurrentCart.GetAllItems())
            {
                print.FulfillmentType = response.GetFulfillmentType(print.ProductSku);
            }

            CurrentCart.PickupLocation = pickupLocation;
            if (pickupLocation == MobileCart.ShipToHomeLocation)
            {
                var shippingCosts = await _fulfillmentService.GetShippingCosts(products);
                if (shippingCosts == null) return false;

                CurrentCart.ShippingCosts = new Dictionary<string, Bradetec.Libraries.Common.Models.Shipping.ShippingCostAndTime>(shippingCosts);
                var first = CurrentCart.ShippingCosts.FirstOrDefault();
                if (first.Value != null) CurrentCart.SetShippingInformation(first.Key, first.Value);
            }
            else
            {
                CurrentCart.ClearShippingInfo(false);
                var time = await _fulfillmentService.GetWarehouseTime(pickupLocation, products);
                if (time != null)
                {
                    foreach (var print in CurrentCart.GetAllItems())
                    {
                        print.FulfillmentDateMin = time.MinDate;
                        print.FulfillmentDateMax = time.MaxDate;
                    }
                }
            }

            CurrentCart.RefreshTotals();
            return true;
        }

        /// <summary>
        /// Tells the fulfilment service the placed order's id for its pickup location.
        /// </summary>
        public async Task UpdateFulfillmentDetails()
        {
            await _fulfillmentService.GetFulfillment(CurrentCart.PickupLocation, GetProductQuantities(), CurrentCart.StartOrderResult?.OrderId);
        }

        #endregion
    }
}
