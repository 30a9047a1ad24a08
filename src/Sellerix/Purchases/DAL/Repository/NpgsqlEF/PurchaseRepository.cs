/*
 * Reads purchases through the EF context without change tracking and turns optional criteria into
 * one query. Each given criterion adds a Where, so all of them must hold, and the database runs
 * the query once, at the closing ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Sellerix.Purchases.DAL.Models;
using Sellerix.Purchases.DAL.Repository.NpgsqlEF.DBHelpers;
using Sellerix.Purchases.Global.Common.Enums;

namespace Sellerix.Purchases.DAL.Repository.NpgsqlEF
{
    public class PurchaseRepository : IPurchaseRepository
    {
        private readonly NpgsqlEFContext _context;

        public PurchaseRepository(NpgsqlEFContext context)
        {
            _context = context;
        }

        public IQueryable<Purchase> GetAsNoTracking() => _context.Purchases.AsNoTracking();

        /// <summary>
        /// FindAsync first looks among entities the context already tracks, and gives null for an
        /// unknown id.
        /// </summary>
        public Task<Purchase> FindAsync(long id) => _context.Purchases.FindAsync(id).AsTask();

        /// <summary>
        /// The purchase has no shop-item column, so shopItemTypes narrows nothing.
        /// </summary>
        public IEnumerable<Purchase> GetListByParameters(string transactionIdFilter, long? userId, List<string> shopItemTypes,
            List<PurchaseSystemType> purchaseSystemTypes, List<PurchaseStatusType> purchaseStatusTypes,
            int? completedOnFrom, int? completedOnTo, long? purchaseIdFrom, long? purchaseIdTo)
        {
            var query = GetAsNoTracking();
            // Example: "GPA.1\r\n GPA.2\n\n" gives GPA.1 and GPA.2, with line ends and blanks
            // trimmed away; a null or blank filter gives no ids and so no transaction filter.
            var transactionIds = (transactionIdFilter ?? "").Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (transactionIds.Length > 0)
                query = query.Where(purchase => transactionIds.Contains(purchase.TransactionId));
            if (userId.HasValue)
                query = query.Where(purchase => purchase.UserId == userId);
            if (purchaseSystemTypes?.Count > 0)
            {
                // The column holds the enum's number, so the types are turned into ints first:
                // Apple is 2 and GooglePlay is 1.
                var systems = purchaseSystemTypes.Select(system => (int)system).ToList();
                query = query.Where(purchase => systems.Contains(purchase.PurchaseSystem));
            }
            if (purchaseStatusTypes?.Count > 0)
                query = query.Where(purchase => purchaseStatusTypes.Contains(purchase.Status));
            // Created holds seconds since the reference date, so both bounds must be given in
            // those seconds too.
            if (completedOnFrom.HasValue)
                query = query.Where(purchase => purchase.Created >= completedOnFrom);
            if (completedOnTo.HasValue)
                query = query.Where(purchase => purchase.Created <= completedOnTo);
            if (purchaseIdFrom.HasValue)
                query = query.Where(purchase => purchase.Id >= purchaseIdFrom);
            if (purchaseIdTo.HasValue)
                query = query.Where(purchase => purchase.Id <= purchaseIdTo);
            return query.ToList();
        }
    }
}
