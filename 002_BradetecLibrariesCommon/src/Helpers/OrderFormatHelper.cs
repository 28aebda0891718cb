using Bradetec.Libraries.Common.Enumerations;

namespace Bradetec.Libraries.Common.Helpers
{
    /// <summary>
    /// The file extension of an order file in a given format.
    /// </summary>
    public static class OrderFormatHelper
    {
        public static string GetExtension(OrderFormat format)
        {
            switch (format)
            {
                case OrderFormat.Json:
                    return ".json";
                case OrderFormat.Xml:
                    return ".xml";
                default:
                    return string.Empty;
            }
        }
    }
}
