/*
 * Detail view model for one purchase. It builds the shared list fields through the base
 * constructor, always passing false for the back-to-user flag, and then adds the receipt, response
 * and package info.
 */
using Sellerix.Common;
using System.ComponentModel.DataAnnotations;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Models
{
    public class PurchaseModel : PurchaseSmallModel
    {
        [MaxLength(6000)]
        public string Data { get; set; }

        [MaxLength(4000)]
        public string Response { get; set; }

        [MaxLength(2048)]
        public string PackageInfo { get; set; }

        public PurchaseModel(DAL.Models.Purchase purchase) : base(purchase, false)
        {
            // Data is filled from the purchase's Receipt.
            Data = purchase.Receipt;
            Response = purchase.Response;
            PackageInfo = purchase.PackageInfo;
        }
    }
}
