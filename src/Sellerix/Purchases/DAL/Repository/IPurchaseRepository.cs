using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Sellerix.Purchases.DAL.Models;
using Sellerix.Purchases.Global.Common.Enums;

namespace Sellerix.Purchases.DAL.Repository
{
    public interface IPurchaseRepository
    {
        IQueryable<Purchase> GetAsNoTracking();

        Task<Purchase> FindAsync(long id);

        /// <summary>
        /// Each given value narrows the result; a null or empty list narrows nothing. The
        /// transaction filter holds one id a line; the bounds are inclusive.
        /// </summary>
        IEnumerable<Purchase> GetListByParameters(string transactionIdFilter, long? userId, List<string> shopItemTypes,
            List<PurchaseSystemType> purchaseSystemTypes, List<PurchaseStatusType> purchaseStatusTypes,
            int? completedOnFrom, int? completedOnTo, long? purchaseIdFrom, long? purchaseIdTo);
    }
}
