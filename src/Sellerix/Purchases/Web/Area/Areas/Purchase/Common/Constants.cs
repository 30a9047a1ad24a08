/*
 * Defines two role-name strings, one for viewing purchases and one for editing them.
 */
namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Common
{
    public static class Constants
	{
        public const string ViewRole = "PurchaseView";
        public const string EditRole = "PurchaseEdit";
    }
}
