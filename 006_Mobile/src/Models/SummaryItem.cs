using MvvmHelpers;

namespace Mobile.Models
{
    /// <summary>
    /// A line of the order summary: product, quantity, prices as shown and the delivery or pickup
    /// estimate.
    /// </summary>
    public class SummaryItem : ObservableObject
    {
        public string Product { get; set; }
        public string ProductSku { get; set; }
        public int Quantity { get; set; }
        public string UnitPrice { get; set; }
        public string TotalPrice { get; set; }
        public string EstimatedTimeHeaderText { get; set; }
        public string EstimatedTimeBodyText { get; set; }
    }
}
