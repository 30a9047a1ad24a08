using System.ComponentModel.DataAnnotations;
using Sellerix.Purchases.Global.Common.Enums;

namespace Sellerix.Purchases.DAL.Models
{
    public class Purchase
    {
        public long Id { get; set; }
        public long UserId { get; set; }

        /// <summary>
        /// The number of a PurchaseSystemType.
        /// </summary>
        public int PurchaseSystem { get; set; }
        public PurchaseStatusType Status { get; set; }

        [MaxLength(256)]
        public string TransactionId { get; set; }
        public string PackageId { get; set; }

        /// <summary>
        /// Price as text, e.g. "4.99".
        /// </summary>
        public string Price { get; set; }
        public float HardPrice { get; set; }

        /// <summary>
        /// Seconds since the CustomDate reference date.
        /// </summary>
        public int Created { get; set; }

        [MaxLength(6000)]
        public string Receipt { get; set; }

        [MaxLength(4000)]
        public string Response { get; set; }

        [MaxLength(2048)]
        public string PackageInfo { get; set; }
    }
}
