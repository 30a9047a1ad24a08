/*
 * Payment systems; PurchaseSystem holds the number, from Default 0 to Apple 2.
 */
namespace Sellerix.Purchases.Global.Common.Enums
{
    public enum PurchaseSystemType
    {
        Default,
        GooglePlay,
        Apple
    }
}
