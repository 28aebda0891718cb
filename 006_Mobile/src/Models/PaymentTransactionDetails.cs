namespace Mobile.Models
{
    /// <summary>
    /// The card payment of an order as the order details answer it (its PaymentData).
    /// </summary>
    public class PaymentTransactionDetails
    {
        public string CardNumber { get; set; }
        public string CardNameLabel { get; set; }
        public string CardType { get; set; }
        public string TransactionId { get; set; }
        public string TransactionDateStr { get; set; }
        public string TransactionType { get; set; }
        public string ApprovalCode { get; set; }
        public string Message { get; set; }
        public bool IsBillingAddressPresent { get; set; }
        public string BillingAddressLabel { get; set; }
        public string BillingAddressCityProvince { get; set; }
    }
}
