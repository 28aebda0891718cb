using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Order;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.Common.Models.Promo;
using Bradetec.Libraries.Common.Models.Shipping;
using Mobile.Localization;
using Mobile.Services.Order;
using MvvmHelpers;
using Newtonsoft.Json;

namespace Mobile.Models
{
    public delegate void CartCountChanged();

    /// <summary>
    /// The shopping cart: its rows (items and the headers and quantity rows between them), the
    /// customer, the delivery and the totals. Prices follow the tier pricing of each product, with
    /// the quantity of every item of the same product counted together.
    /// </summary>
    public class MobileCart : ObservableObject
    {
        public const string ShipToHomeLocation = "ShipToHome";

        private decimal _subTotal;
        private decimal _tax;
        private decimal _total;
        private FinishType _printFinish = FinishType.Gloss;
        private bool _printBorder;
        private bool _printAutoCorrect = true;
        private bool _keyboardPrompted;
        // The number of units last told to OnCartCountChanged.
        private int _countTold;

        public event CartCountChanged OnCartCountChanged;

        [JsonIgnore]
        public ObservableCollection<CartCell> _cartCells = new ObservableCollection<CartCell>();

        [JsonIgnore]
        public ObservableCollection<CartCell> CartCells { get => _cartCells; set => _cartCells = value; }

        /// <summary>
        /// The items as stored; headers and quantity rows are built again when the cart is loaded.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<MobilePrint> Items
        {
            get => GetAllItems();
            set
            {
                _cartCells.Clear();
                foreach (var print in value ?? new List<MobilePrint>()) _cartCells.Add(print);
            }
        }

        public JALVIBEXOrderCustomer BillTo { get; set; } = new JALVIBEXOrderCustomer();
        public JALVIBEXOrderCustomer ShipTo { get; set; } = new JALVIBEXOrderCustomer();
        public string MembershipNumber { get; set; }

        /// <summary>
        /// "ShipToHome" or the number of the store picked.
        /// </summary>
        public string PickupLocation { get; set; }

        public StartOrderResult StartOrderResult { get; set; }

        public FinishType PrintFinish { get => _printFinish; set => SetProperty(ref _printFinish, value); }
        public bool PrintBorder { get => _printBorder; set => SetProperty(ref _printBorder, value); }
        public bool PrintAutoCorrect { get => _printAutoCorrect; set => SetProperty(ref _printAutoCorrect, value); }

        public decimal TaxRate { get; set; }
        public decimal ShippingTaxRate { get; set; }
        public decimal ShippingCost { get; set; }
        public ShippingOptionType ShippingMethod { get; set; } = ShippingOptionType.Standard;
        public string ShippingMethodDescription { get; set; }
        public Dictionary<string, ShippingCostAndTime> ShippingCosts { get; set; } = new Dictionary<string, ShippingCostAndTime>();

        public List<DiscountModel> Discounts { get; set; }
        public bool PromoCodeApplied { get; set; }
        public bool PromoActive { get; set; }

        public bool OrderPaymentAuth { get; set; }
        public bool OrderVerified { get; set; }
        public bool KeyboardPrompted { get => _keyboardPrompted; set => SetProperty(ref _keyboardPrompted, value); }
        public bool ContinueWithSuggestedAddress { get; set; }
        public bool ContinueWithEnteredAddress { get; set; }
        public bool UploadImagesToPhotoCenter { get; set; }

        public decimal SubTotal { get => _subTotal; set => SetProperty(ref _subTotal, value); }
        public decimal Tax { get => _tax; set => SetProperty(ref _tax, value); }
        public decimal Total { get => _total; set => SetProperty(ref _total, value); }

        /// <summary>
        /// All that the discounts saved last take off, what balance codes (gift cards) pay included.
        /// </summary>
        public decimal TotalDiscount { get; set; }

        /// <summary>
        /// The number of units ordered, over every item.
        /// </summary>
        [JsonIgnore]
        public int TotalItemsInCart => GetAllItems().Sum(p => p.RelativeQuantity);

        [JsonIgnore]
        public string BillToSummary => BillTo == null ? string.Empty : BillTo.Summary(false, true);

        [JsonIgnore]
        public string ShipToSummary => ShipTo == null ? string.Empty : ShipTo.Summary(true, false);

        public bool IsShipToHome() => PickupLocation == ShipToHomeLocation;

        public bool IsEmpty() => !GetAllItems().Any();

        public List<MobilePrint> GetAllItems() => CartCells.OfType<MobilePrint>().ToList();

        public List<MobilePrint> GetItemsOfType(string productType) =>
            GetAllItems().Where(p => string.Equals(p.ProductType, productType, StringComparison.OrdinalIgnoreCase)).ToList();

        #region Items

        /// <summary>
        /// Adds an item after the other items of its product type. An item with the Id of a line
        /// (a saved project opened again) takes that line's place and keeps its quantity.
        /// </summary>
        public void Add(MobilePrint print)
        {
            var items = GetAllItems();
            var line = items.FindIndex(p => p.Id == print.Id);
            if (line >= 0)
            {
                (print.MinQTY, print.RelativeQuantity, print.PreviousQuantity) = (items[line].MinQTY, items[line].RelativeQuantity, items[line].PreviousQuantity);
                items[line] = print;
            }
            else
            {
                var lastOfType = items.LastOrDefault(p => p.ProductType == print.ProductType);
                items.Insert(lastOfType == null ? items.Count : items.IndexOf(lastOfType) + 1, print);
            }
            RebuildCells(items);
            UpdateUnitPrices(print.Product);
            RaiseCountChanged();
        }

        public void InsertPrintItems(IEnumerable<MobilePrint> prints)
        {
            foreach (var print in prints.ToList()) Add(print);
        }

        public bool Remove(MobilePrint print)
        {
            var items = GetAllItems();
            if (!items.Remove(print)) return false;
            RebuildCells(items);
            UpdateUnitPrices(print.Product);
            RaiseCountChanged();
            return true;
        }

        public void RemoveAllItemsBySku(string sku)
        {
            RebuildCells(GetAllItems().Where(p => p.ProductSku != sku).ToList());
            RaiseCountChanged();
        }

        public void RemoveAllPrintsBySku(Product product) => RemoveAllItemsBySku(product.Sku);

        public bool HasItemForPhotoAndProduct(Photo photo, Product product) =>
            GetAllItems().Any(p => p.Product?.Id == product.Id && p.HasPhoto(photo));

        public void RemoveItemsForPhotoAndProducts(Photo photo, IEnumerable<Product> products)
        {
            var ids = products.Select(p => p.Id).ToList();
            RebuildCells(GetAllItems().Where(p => !(ids.Contains(p.Product?.Id) && p.HasPhoto(photo))).ToList());
            foreach (var product in products) UpdateUnitPrices(product);
            RaiseCountChanged();
        }

        /// <summary>
        /// Empties the cart and forgets the order and delivery; the customer stays.
        /// </summary>
        public void Clear()
        {
            CartCells.Clear();
            Discounts = null;
            TotalDiscount = 0;
            PromoCodeApplied = false;
            StartOrderResult = null;
            OrderPaymentAuth = false;
            OrderVerified = false;
            ClearShippingInfo(true);
            RefreshTotals();
            RaiseCountChanged();
        }

        /// <summary>
        /// Lays the rows out again: the top row, then per product type a header and its items;
        /// the prints are followed by the print options, the quantity per size and the size button.
        /// The items are then told as changed, so that a new quantity is kept.
        /// </summary>
        public void SetupPrintGlobalQuantities()
        {
            RebuildCells(GetAllItems());
            OnPropertyChanged(nameof(Items));
        }

        private void RebuildCells(List<MobilePrint> items)
        {
            CartCells.Clear();
            if (items.Count == 0) return;

            CartCells.Add(new CartTopHeader());
            foreach (var group in items.GroupBy(p => p.ProductType))
            {
                var type = group.First().Product?.Type;
                if (type != null) CartCells.Add(new CartHeaderItem(type));
                foreach (var print in group) CartCells.Add(print);

                if (string.Equals(group.Key, Bradetec.Libraries.Common.Models.Product.ProductType.Print, StringComparison.OrdinalIgnoreCase))
                {
                    var sizes = group.Select(p => p.Product).Where(p => p != null).GroupBy(p => p.Id).Select(g => g.First()).ToList();
                    CartCells.Add(new PrintOptions());
                    CartCells.Add(new GlobalQuantityRow(sizes));
                    CartCells.Add(new GlobalPrintAddRemoveSizeButton());
                }
            }
        }

        private void RaiseCountChanged()
        {
            _countTold = TotalItemsInCart;
            OnPropertyChanged(nameof(TotalItemsInCart));
            OnCartCountChanged?.Invoke();
        }

        #endregion

        #region Prices

        /// <summary>
        /// Units of the item's product over the whole cart; tier prices are chosen by it.
        /// </summary>
        public int CalculateTotalQuantity(MobilePrint print) =>
            GetAllItems().Where(p => p.Product?.Id == print.Product?.Id).Sum(p => p.RelativeQuantity);

        public decimal GetUnitPrice(MobilePrint print) =>
            Math.Max(0, PriceCalculator.GetCost(print.Product, CostQueryType.UnitCost, Math.Max(1, CalculateTotalQuantity(print)), IsShipToHome()));

        public decimal GetTotalPrice(MobilePrint print) => GetUnitPrice(print) * print.RelativeQuantity;

        public void UpdateUnitPrice(MobilePrint print)
        {
            UpdateUnitPrices(print.Product);
        }

        private void UpdateUnitPrices(Product product)
        {
            foreach (var print in GetAllItems().Where(p => p.Product?.Id == product?.Id))
            {
                print.UnitPrice = GetUnitPrice(print);
            }
        }

        /// <summary>
        /// Sub-total of the items, less discounts, plus shipping less its discount, plus the taxes
        /// on both, less what balance codes (gift cards) pay.
        /// </summary>
        public void RefreshTotals()
        {
            var items = GetAllItems();
            foreach (var print in items) print.UnitPrice = GetUnitPrice(print);

            var discounts = Discounts ?? new List<DiscountModel>();
            SubTotal = items.Sum(p => p.UnitPrice * p.RelativeQuantity);
            var discounted = Math.Max(0, SubTotal - (decimal)discounts.Sum(d => d.TotalDiscount));
            var shipping = ShippingCost * (1 - Math.Min(100, (decimal)discounts.Sum(d => d.ShippingDiscountPercent)) / 100);
            Tax = Math.Round(discounted * TaxRate + shipping * ShippingTaxRate, 2, MidpointRounding.AwayFromZero);
            Total = Math.Max(0, discounted + shipping + Tax - (decimal)discounts.Sum(d => d.TotalityDiscount));
            // A quantity changed in place changes the number of units too.
            if (TotalItemsInCart != _countTold) RaiseCountChanged();
        }

        public void SaveAppliedDiscount(IList<DiscountModel> discounts)
        {
            Discounts = discounts?.ToList();
            TotalDiscount = (decimal)(Discounts?.Sum(d => d.TotalDiscount + d.TotalityDiscount) ?? 0);
            RefreshTotals();
        }

        public static string GetUnitPriceString(Product product, bool shipToHome) =>
            App.TenantContext.FormatPrice(PriceCalculator.GetCost(product, CostQueryType.UnitCost, 1, shipToHome));

        public static string GetTotalPriceString(MobilePrint print) =>
            App.TenantContext.FormatPrice(PriceCalculator.GetCost(print.Product, CostQueryType.TotalCost, print.RelativeQuantity, false));

        #endregion

        #region Delivery

        /// <summary>
        /// Picks one of the ShippingCosts entries ("Standard", "TwoDay", "Overnight").
        /// </summary>
        public void SetShippingInformation(string shippingName, ShippingCostAndTime shippingCostAndTime)
        {
            if (Enum.TryParse(shippingName, out ShippingOptionType method)) ShippingMethod = method;
            ShippingCost = (decimal)shippingCostAndTime.Cost;
            ShippingMethodDescription = shippingCostAndTime.GetTitle(App.CultureInfo?.Name);
            RefreshTotals();
        }

        public void ClearShippingInfo(bool clearPickupLocation)
        {
            ShippingCost = 0;
            ShippingMethod = ShippingOptionType.Standard;
            ShippingMethodDescription = null;
            ShippingCosts = new Dictionary<string, ShippingCostAndTime>();
            if (clearPickupLocation) PickupLocation = null;
        }

        /// <summary>
        /// The delivery or pickup estimate of a product, e.g. "Standard: Jan 03 - Jan 07".
        /// </summary>
        public string GetEstimatedDateTime(string sku)
        {
            if (IsShipToHome() && ShippingCosts.TryGetValue(ShippingMethod.ToString(), out var shipping))
            {
                return shipping.GetEstimatedDateTime(sku, App.CultureInfo?.Name, ResourceConstants.FulfillmentDatePrefixes);
            }

            var print = GetAllItems().FirstOrDefault(p => p.ProductSku == sku);
            if (print == null || print.FulfillmentDateMax == default(DateTime)) return string.Empty;

            var info = new FulfillmentInfo { MinDate = print.FulfillmentDateMin, MaxDate = print.FulfillmentDateMax };
            return info.GetEstimatedDateTime(print.FulfillmentType, ResourceConstants.FulfillmentDatePrefixes);
        }

        /// <summary>
        /// Starts the order with the backend (or starts it again with the same id) and keeps the
        /// upload locations it answers with.
        /// </summary>
        public async Task<bool> StartOrder()
        {
            var uploadService = App.Container.GetInstance<IOrderUploadService>();
            var result = await uploadService.Start(StartOrderResult?.OrderId ?? string.Empty);
            if (result == null) return false;

            StartOrderResult = result;
            return true;
        }

        #endregion

        /// <summary>
        /// The cropped picture of the first item, used as the order's preview.
        /// </summary>
        public async Task<byte[]> GetPreviewPhoto()
        {
            var first = GetAllItems().FirstOrDefault();
            if (first == null) return null;
            if (first.CroppedThumbnailBytes == null)
            {
                await Helpers.ViewModel.SetCroppedThumbnailBytes(first);
            }
            return first.CroppedThumbnailBytes;
        }
    }
}
