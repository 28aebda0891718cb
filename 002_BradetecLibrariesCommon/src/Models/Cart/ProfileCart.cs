using System.Collections.Generic;

namespace Bradetec.Libraries.Common.Models.Cart
{
    /// <summary>
    /// The device cart: one list per kind of item.
    /// </summary>
    public class ProfileCart
    {
        public List<PrintOrderItem> Prints { get; set; } = new List<PrintOrderItem>();
        public List<DigitalOrderItem> DigitalItems { get; set; } = new List<DigitalOrderItem>();
        public List<SimpleOrderItem> SimpleItems { get; set; } = new List<SimpleOrderItem>();
    }
}
