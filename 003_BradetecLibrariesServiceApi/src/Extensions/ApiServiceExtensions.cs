/*
 * Maps each service to the path segment appended to the base API URL. There are two tables, one
 * for debug and one for the default case. A service missing from the chosen table falls back to
 * its enum member name, so Orders becomes "Orders".
 */
using Bradetec.Libraries.ServiceApi.Enumerations;

namespace Bradetec.Libraries.ServiceApi.Extensions
{
    public static class ApiServiceExtensions
    {
        /// <summary>
        /// ServiceApi.GetApiUrl calls this overload, so built URLs always use the default table.
        /// </summary>
        public static string GetString(this ApiService apiService) => apiService.GetString(false);

        public static string GetString(this ApiService apiService, bool debug)
        {
            // Example: ShippingCost yields "GetShippingCost" when debug is true, but
            // "ShippingCost" otherwise, because the default table has no entry for it.
            if (debug)
            {
                switch (apiService)
                {
                    case ApiService.ContentCategories:
                        return "GetCategories";
                    case ApiService.ContentThemes:
                        return "Themes";
                    case ApiService.ContentValidation:
                        return "ThemeValidation";
                    case ApiService.ShippingCost:
                        return "GetShippingCost";
                    case ApiService.WarehouseTime:
                        return "GetWarehouseTime";
                    case ApiService.Fulfillment:
                        return "GetFulfillment";
                    case ApiService.OrderStarter:
                        return "StartOrder";

                }
            }
            else
            {
                switch (apiService)
                {
                    case ApiService.ContentCategories:
                        return "Cards/Categories";
                    case ApiService.ContentThemes:
                        return "Cards/Themes";
                    case ApiService.ContentValidation:
                        return "ThemeValidation";

                }
            }

            // Reached by any service the chosen switch did not match, such as Products in either
            // mode.
            return apiService.ToString();
        }
    }
}
