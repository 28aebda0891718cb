using Bradetec.Libraries.Common.Models.Shipping;
using System;

namespace Bradetec.Libraries.Common.Helpers
{
    public static class ShippingOptionTypeHelper
    {
        /// <summary>
        /// Text that is not a number gives Standard, like an unknown number.
        /// </summary>
        public static ShippingOptionType FromIntString(string value)
        {
            return int.TryParse(value, out int number) ? FromInt(number) : ShippingOptionType.Standard;
        }

        /// <summary>
        /// A number that names no option gives Standard.
        /// </summary>
        public static ShippingOptionType FromInt(int value)
        {
            return Enum.IsDefined(typeof(ShippingOptionType), value) ? (ShippingOptionType)value : ShippingOptionType.Standard;
        }
    }
}
