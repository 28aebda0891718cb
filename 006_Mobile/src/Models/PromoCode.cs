using Bradetec.Libraries.Common.Models.Promo;
using MvvmHelpers;

namespace Mobile.Models
{
    /// <summary>
    /// A promo code the promo engine applied, as the verify-order page lists it.
    /// </summary>
    public class PromoCode : ObservableObject
    {
        private bool _hasBalance;

        public string Code { get; set; }
        public string Description { get; set; }
        public PromoCodeType PromoCodeType { get; set; }

        /// <summary>
        /// True for gift cards and other codes with a balance to show.
        /// </summary>
        public bool HasBalance
        {
            get => _hasBalance;
            set => SetProperty(ref _hasBalance, value);
        }
    }
}
