/*
 * Wraps one cart line for binding. With a MobilePrint, every property reads through to it at
 * access time. Without one, the print options come from the cart service's current cart and the
 * other values fall back to empty strings, null, zero or false. The properties are computed, not
 * stored, so the Update methods raise change notifications to make the view reread them after the
 * wrapped print changes.
 */
using System;
using Bradetec.Libraries.Common.Enumerations;
using Bradetec.Libraries.Common.Models.Product;
using Mobile.Models;
using Mobile.Services.Cart;
using MvvmHelpers;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    public class CartCellViewModel : ObservableObject
    {
        private ICartService _cartService;

        public MobilePrint _mPrint { get; set; }

        public bool IsPhotoBook => _mPrint != null && _mPrint.ProductType == ProductType.PhotoBook;


        public bool IsPrint => _mPrint != null && _mPrint.ProductType == ProductType.Print;

        /// <summary>
        /// True for any wrapped print that is neither a photo book nor a print; false when nothing
        /// is wrapped.
        /// </summary>
        public bool IsOther => _mPrint != null && !IsPhotoBook && !IsPrint;

        /// <summary>
        /// With no print these three read the current cart on every access, so such a cell shows
        /// the cart-wide print settings.
        /// </summary>
        public bool AutoCorrect => _mPrint == null ? _cartService.CurrentCart.PrintAutoCorrect : _mPrint.AutoCorrect;

        public bool Border => _mPrint == null ? _cartService.CurrentCart.PrintBorder : _mPrint.Border;

        public FinishType FinishType => _mPrint == null ? _cartService.CurrentCart.PrintFinish : _mPrint.FinishType;

        public string ThemeName => _mPrint == null ? string.Empty : _mPrint.ThemeName;

        public string PhotoProductStr => _mPrint == null ? string.Empty : _mPrint.PhotoProductStr;

        public string TotalPriceString => _mPrint == null ? string.Empty : _mPrint.TotalPriceString;

        public string PreviewPath => _mPrint == null ? string.Empty : _mPrint.PreviewPath;

        public string Description2pk => _mPrint == null ? string.Empty : _mPrint.Description2pk;

        public string DescriptionAndPrice => _mPrint == null ? string.Empty : _mPrint.DescriptionAndPrice;

        public byte[] CroppedThumbnailBytes => _mPrint == null ? null : _mPrint.CroppedThumbnailBytes;

        public int RelativeQuantity => _mPrint == null ? 0 : _mPrint.RelativeQuantity;

        public int MinQTY => _mPrint == null ? 0 : _mPrint.MinQTY;

        public string ProductTitle => _mPrint == null ? string.Empty : _mPrint.Product.Type.GetLocalization("TitleSingular", App.CultureInfo.Name);

        public bool IsGlossy => FinishType == FinishType.Gloss;

        public bool NotGlossy => !IsGlossy;

        public bool NotBorder => !Border;

        public bool NotAutoCorrect => !AutoCorrect;

        /// <summary>
        /// Set by whoever creates the cell; the constructor leaves both false.
        /// </summary>
        public bool IsHeader { get; set; } = false;

        public bool IsGolbalPrints { get; set; } = false;

        public CartCellViewModel(MobilePrint mPrint) : base()
        {
            _cartService = App.Container.GetInstance<ICartService>();
            _mPrint = mPrint;
        }

        /// <summary>
        /// Only raises the notification; the value itself is always read from the wrapped print.
        /// </summary>
        public void UpdateProductString()
        {
            OnPropertyChanged("PhotoProductStr");
        }

        public void UpdateThumbnail()
        {
            OnPropertyChanged("CroppedThumbnailBytes");
        }
    }
}
