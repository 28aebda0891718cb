/*
 * Plain data holder that pairs a SKUGroup string with two double prices and a Bundle integer, with
 * no behavior.
 */
namespace Bradetec.Libraries.ShippingServices.Models
{
    public class ProductShippingPrice
    {
        public string SKUGroup { get; set; }
        public double BasePrice { get; set; }
        public double AdditionalPrice { get; set; }
        public int Bundle { get; set; }
    }
}
