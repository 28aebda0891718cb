/*
 * Lists the callable endpoints. ApiServiceExtensions.GetString turns each one into the path
 * appended to the environment's base URL, and falls back to the member name.
 */
namespace Bradetec.Libraries.ServiceApi.Enumerations
{
    public enum ApiService
    {
        Settings,
        Products,
        ShippingCost,
        Stores,
        AddressVerification,
        WarehouseTime,
        OrderStarter,
        Orders,
        OrderDetails,
        PaymentDetails,
        GenerateJwt,
        ApplyPromo,
        RemovePromo,
        RecalculateCart,
        CheckBalance,
        RegionalPrice,
        Fulfillment,
        OrderItemDetails,
        CancelOrderItems,
        ContentCategories,
        ContentThemes,
        ContentValidation
    }
}
