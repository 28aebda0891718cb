using System;

namespace Bradetec.Libraries.Common.Models.Shipping
{
    /// <summary>
    /// The earliest and latest date an item is ready or arrives.
    /// </summary>
    public class FulfillmentInfo
    {
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
    }
}
