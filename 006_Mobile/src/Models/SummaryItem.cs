using MvvmHelpers;

namespace Mobile.Models
{
    /// <summary>
    /// A line of the order summary: product, quantity, prices as shown, the delivery or pickup
    /// estimate and whether the line was cancelled.
    /// </summary>
    public class SummaryItem : ObservableObject
    {
        private string _estimatedTimeBodyText;

        public string Product { get; set; }
        public string ProductSku { get; set; }
        public int Quantity { get; set; }
        public string UnitPrice { get; set; }
        public string TotalPrice { get; set; }
        public string EstimatedTimeHeaderText { get; set; }
        public string EstimatedTimeBodyText { get => _estimatedTimeBodyText; set => SetProperty(ref _estimatedTimeBodyText, value); }
        public bool IsCancelled { get; set; }
    }
}
