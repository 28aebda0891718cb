/*
 * Explicit values 8000 to 8003 fix each member's number regardless of order.
 */
namespace Bradetec.Libraries.Common.Enumerations
{
    public enum InternalOrderStatus
    {
        Controller = 8000,
        Verifying = 8001,
        Queued = 8002,
        FulfilledInStore = 8003
    }
}
