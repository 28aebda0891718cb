/*
 * Holds one cancellable order item as a bindable row.
 */
using System;
using MvvmHelpers;

namespace Mobile.Models
{
    /// <summary>
    /// An order item as a row of the cancellation page.
    /// </summary>
    public class OrderForCancellation : ObservableObject
    {
        private bool _isSelected;

        public Guid GUID { get; set; }
        public string ItemId { get; set; }
        public string ProductSku { get; set; }
        public string Description { get; set; }
        public int Quantity { get; set; }
        public int Status { get; set; }
        public bool IsCancellable { get; set; }
        public string UnitPrice { get; set; }
        public string TotalPrice { get; set; }

        /// <summary>
        /// Only IsSelected raises change notification. Ticking a row updates its binding, but later
        /// changes to the other fields are not reported.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
