/*
 * Holds the revenue figures for a purchase search: the mean, the total and the number of
 * purchases.
 */
namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Models
{
    public class PurchaseRevenueModel
    {
        public double MeanRevenue { get; set; }
        public int PurchaseCount { get; set; }
        public double TotalRevenue { get; set; }

        public PurchaseRevenueModel(double meanRevenue, int purchaseCount, double totalRevenue)
        {
            MeanRevenue = meanRevenue;
            PurchaseCount = purchaseCount;
            TotalRevenue = totalRevenue;
        }
    }
}
