// Stand-in for the host's paginator library, written from the Purchase area's calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sellerix.Paginator;

public record PaginatedList<T>(int Page, int TotalPages, int TotalCount, List<T> Items);

public static class PaginatorExtensions
{
    /// <summary>
    /// The page (from 1) of pageSize items, each turned by selector, with the page and item counts.
    /// </summary>
    public static PaginatedList<TResult> Paginate<T, TResult>(this IQueryable<T> query, int pageSize, int page, Func<T, TResult> selector)
    {
        var count = query.Count();
        var items = query.Skip((page - 1) * pageSize).Take(pageSize).AsEnumerable().Select(selector).ToList();
        return new PaginatedList<TResult>(page, (count + pageSize - 1) / pageSize, count, items);
    }
}
