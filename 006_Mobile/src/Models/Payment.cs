namespace Mobile.Models
{
    /// <summary>
    /// The card details typed on the payment information page.
    /// </summary>
    public class Payment
    {
        public string CreditCardName { get; set; }
        public string CreditCardNumber { get; set; }
    }
}
