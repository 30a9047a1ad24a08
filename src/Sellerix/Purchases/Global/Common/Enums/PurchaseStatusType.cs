/*
 * Purchase states, stored as integers from New 0 to Canceled 3.
 */
namespace Sellerix.Purchases.Global.Common.Enums
{
    public enum PurchaseStatusType
    {
        New,
        Success,
        Completed,
        Canceled
    }
}
