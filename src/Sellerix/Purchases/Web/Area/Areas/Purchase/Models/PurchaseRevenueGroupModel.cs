/*
 * Pairs the search form's state with the revenue figures it produced, so a single view model can
 * carry both.
 */
namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Models
{
    public class PurchaseRevenueGroupModel
    {
        public SearchPurchaseModel SearchPurchaseModel { get; set; }
        public PurchaseRevenueModel PurchaseRevenueModel { get; set; }

        /// <summary>
        /// Leaves both properties null until they are assigned.
        /// </summary>
        public PurchaseRevenueGroupModel()
        {
        }

        public PurchaseRevenueGroupModel(SearchPurchaseModel searchPurchaseModel,
            PurchaseRevenueModel purchaseRevenueModel)
        {
            SearchPurchaseModel = searchPurchaseModel;
            PurchaseRevenueModel = purchaseRevenueModel;
        }
    }
}
