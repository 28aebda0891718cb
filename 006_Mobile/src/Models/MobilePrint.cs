using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.Common.Models.Product;
using Bradetec.Libraries.TemplateRender;
using Mobile.Services.Cart;
using Newtonsoft.Json;

namespace Mobile.Models
{
    /// <summary>
    /// One product in the cart: the product, its template (one per surface for multi-surface
    /// products), the quantity and the print options. Prices come from the cart, which knows the
    /// delivery and the quantities of the other items.
    /// </summary>
    public class MobilePrint : CartCell
    {
        private int _relativeQuantity = 1;
        private int _themeMinQty = 1;
        private int _minQty = 1;
        private decimal _unitPrice;

        private Product _product;
        private string _productSku;

        public Guid Id { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Not stored: a catalogue product refers to its type and the type to its products, so an
        /// item keeps the SKU and is joined to the catalogue again when it is loaded.
        /// </summary>
        [JsonIgnore]
        public Product Product
        {
            get => _product;
            set
            {
                _product = value;
                if (value != null) _productSku = value.Sku;
            }
        }

        public string ProductSku
        {
            get => _product?.Sku ?? _productSku;
            set => _productSku = value;
        }

        /// <summary>
        /// One template per surface; single-surface products hold one.
        /// </summary>
        public List<Template> Templates { get; set; } = new List<Template>();

        [JsonIgnore]
        public Template Template
        {
            get => Templates.FirstOrDefault();
            set
            {
                if (Templates.Count == 0) Templates.Add(value);
                else Templates[0] = value;
            }
        }

        public int RelativeQuantity
        {
            get => _relativeQuantity;
            set
            {
                SetProperty(ref _relativeQuantity, value);
                OnPropertyChanged(nameof(TotalPriceString));
                OnPropertyChanged(nameof(DescriptionAndPrice));
            }
        }

        /// <summary>
        /// The quantity text last accepted, so an entry can be put back when a change is refused.
        /// </summary>
        public string PreviousQuantity { get; set; } = "1";

        public int MinQTY { get => _minQty; set => SetProperty(ref _minQty, value); }
        /// <summary>
        /// The least quantity of the product or its theme; setting it raises the quantity to it.
        /// </summary>
        public int ThemeMinQTY
        {
            get => _themeMinQty;
            set
            {
                _themeMinQty = value;
                MinQTY = Math.Max(MinQTY, value);
                if (RelativeQuantity >= MinQTY) return;
                RelativeQuantity = MinQTY;
                PreviousQuantity = RelativeQuantity.ToString();
            }
        }
        public int StepQuantity { get; set; } = 1;

        public bool AutoCorrect { get; set; } = true;
        public bool Border { get; set; }
        public FinishType FinishType { get; set; } = FinishType.Gloss;
        public FulfillmentType FulfillmentType { get; set; } = FulfillmentType.Store;

        /// <summary>
        /// Earliest and latest fulfilment dates, as the fulfilment answer gives them.
        /// </summary>
        public DateTime FulfillmentDateMin { get; set; }
        public DateTime FulfillmentDateMax { get; set; }

        /// <summary>
        /// Values sent with the order item, keyed by SpecificationKey name (e.g. the envelope
        /// address).
        /// </summary>
        public Dictionary<string, string> AdditionalInfo { get; set; } = new Dictionary<string, string>();

        public decimal UnitPrice
        {
            get => _unitPrice;
            set
            {
                SetProperty(ref _unitPrice, value);
                OnPropertyChanged(nameof(TotalPriceString));
                OnPropertyChanged(nameof(DescriptionAndPrice));
            }
        }

        public decimal ShippingTotal { get; set; }

        public string ThemeName { get; set; }
        public string ProductThemeDescription { get; set; }
        public string ProductThemeSkuModifier { get; set; }
        public string PreviewPath { get; set; }
        public DateTime CreationDate { get; set; } = DateTime.UtcNow;
        public bool CardHasBeenEditedFromReviewPhase { get; set; }
        public Account ReturnAddress { get; set; }

        public bool IsResolutionOkay { get; set; } = true;
        public bool IsCropOkay { get; set; } = true;
        public bool IsPhotoMissingFromSource { get; set; }

        [JsonIgnore]
        public byte[] CroppedThumbnailBytes { get; set; }

        /// <summary>
        /// The catalogue id of the product as a number, 0 when it is not one.
        /// </summary>
        [JsonIgnore]
        public int ProductCode => int.TryParse(Product?.Id, out var code) ? code : 0;

        [JsonIgnore]
        public string ProductType => Product?.Type?.Name;

        /// <summary>
        /// The product's size, e.g. "4x6".
        /// </summary>
        [JsonIgnore]
        public string Size => Product?.Size();

        [JsonIgnore]
        public int Width => (int)(Product?.Specifications.GetFloat(SpecificationKey.Width, 0) ?? 0);
        [JsonIgnore]
        public int Height => (int)(Product?.Specifications.GetFloat(SpecificationKey.Height, 0) ?? 0);

        /// <summary>
        /// The photo of the first image placeholder; setting it replaces that photo.
        /// </summary>
        [JsonIgnore]
        public Photo FirstPhoto
        {
            get => Template?.GetFirstImagePlaceholder()?.Photo;
            set
            {
                var placeholder = Template?.GetFirstImagePlaceholder();
                if (placeholder == null) return;
                placeholder.Photo = value;
                CroppedThumbnailBytes = null;
            }
        }

        /// <summary>
        /// Items are the same for this comparer when their first photos are the same photo.
        /// </summary>
        public class PhotoComparer : IEqualityComparer<MobilePrint>
        {
            public bool Equals(MobilePrint x, MobilePrint y)
            {
                if (x?.FirstPhoto == null || y?.FirstPhoto == null) return x?.FirstPhoto == y?.FirstPhoto;
                return Helpers.ViewModel.ArePhotosTheSame(x.FirstPhoto, y.FirstPhoto);
            }

            public int GetHashCode(MobilePrint obj) => obj?.FirstPhoto?.Path?.GetHashCode() ?? 0;
        }

        [JsonIgnore]
        public string FinishString => FinishType.ToString();

        public bool IsProductTypePrint() => Product != null && Product.IsTypePrint();

        public bool HasPhoto(Photo photo)
        {
            if (photo == null) return false;
            return Templates.Where(t => t != null)
                            .SelectMany(t => t.GetPhotos())
                            .Any(p => p.Guid == photo.Guid || (!string.IsNullOrEmpty(p.Path) && p.Path == photo.Path));
        }

        public DateTime GetFulfillmentDate(FulfillmentDateType dateType)
        {
            return dateType == FulfillmentDateType.Min ? FulfillmentDateMin : FulfillmentDateMax;
        }

        /// <summary>
        /// The product's short description in the app culture, e.g. "4x6 Print".
        /// </summary>
        [JsonIgnore]
        public string PhotoProductStr
        {
            get
            {
                if (Product == null) return string.Empty;
                var description = Product.GetDescription("ShortDescription", App.CultureInfo?.Name);
                return string.IsNullOrWhiteSpace(description) ? Product.Sku : description;
            }
        }

        /// <summary>
        /// The line of the order summary: the description, with the theme for themed products.
        /// </summary>
        [JsonIgnore]
        public string PhotoProductSummaryStr => string.IsNullOrWhiteSpace(ThemeName) ? PhotoProductStr : PhotoProductStr + " - " + ThemeName;

        [JsonIgnore]
        public string TotalPriceString => App.TenantContext.FormatPrice(UnitPrice * RelativeQuantity);

        [JsonIgnore]
        public string DescriptionAndPrice => PhotoProductStr + ": " + TotalPriceString;

        /// <summary>
        /// The per-unit text shown for two-pack products, e.g. "2 x $4.99".
        /// </summary>
        [JsonIgnore]
        public string Description2pk => RelativeQuantity + " x " + App.TenantContext.FormatPrice(UnitPrice);

        /// <summary>
        /// Quantity rules of the product: its minimum and its step; a theme minimum set later
        /// overrides the minimum.
        /// </summary>
        public void InitializeProductValues()
        {
            var minimum = (int)(Product?.Specifications.GetFloat(SpecificationKey.MinQuantity, 1) ?? 1);
            var step = (int)(Product?.Specifications.GetFloat(SpecificationKey.StepQuantity, 1) ?? 1);
            ThemeMinQTY = Math.Max(1, minimum);
            StepQuantity = Math.Max(1, step);
            PreviousQuantity = RelativeQuantity.ToString();
        }

        /// <summary>
        /// True when the first photo has enough pixels for the product's minimum DPI.
        /// </summary>
        public async Task<bool> CheckResolution()
        {
            if (Template == null || FirstPhoto == null) return IsResolutionOkay;
            IsResolutionOkay = await Helpers.ViewModel.IsResolutionOkay(this);
            return IsResolutionOkay;
        }

        /// <summary>
        /// A print takes the cart's print options (surface, border, auto correct); then the cart
        /// row is told that the product texts changed (size, price).
        /// </summary>
        public void updateProductString()
        {
            if (IsProductTypePrint())
            {
                var cart = App.Container.GetInstance<ICartService>().CurrentCart;
                FinishType = cart.PrintFinish;
                Border = cart.PrintBorder;
                AutoCorrect = cart.PrintAutoCorrect;
            }
            OnPropertyChanged(nameof(PhotoProductStr));
            OnPropertyChanged(nameof(PhotoProductSummaryStr));
            OnPropertyChanged(nameof(TotalPriceString));
            OnPropertyChanged(nameof(DescriptionAndPrice));
        }

        /// <summary>
        /// Stores an edited template with the cart item that holds it: the thumbnail is built
        /// again and, when asked, the cart is saved.
        /// </summary>
        public static async Task SaveTemplate(Template template, bool saveCart)
        {
            var cartService = App.Container.GetInstance<ICartService>();
            var print = cartService.CurrentCart.GetAllItems().FirstOrDefault(p => p.Templates.Any(t => t.Id == template.Id));
            if (print != null)
            {
                print.Template = template;
                print.CroppedThumbnailBytes = null;
                print.updateProductString();
            }
            if (saveCart)
            {
                await cartService.Save();
            }
        }

        /// <summary>
        /// True when a device photo of the item no longer exists on the device.
        /// </summary>
        public bool CheckPhotoMissingFromSource()
        {
            IsPhotoMissingFromSource = Templates.Where(t => t != null)
                .SelectMany(t => t.GetDevicePhotos())
                .Any(p => !string.IsNullOrEmpty(p.Path) && !File.Exists(p.Path));
            return IsPhotoMissingFromSource;
        }
    }
}
