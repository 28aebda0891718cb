namespace Mobile.Models
{
    /// <summary>
    /// A row of the order details: the items of one description with their summed price and
    /// whether they were cancelled.
    /// </summary>
    public class SummaryItemWithDelivery : SummaryItem
    {
        public double SummaryTotalPrice { get; set; }
    }
}
