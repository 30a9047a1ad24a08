// Stand-in for the host's jqGrid library, written from the Purchase area's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Net;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Sellerix.JqGrid.Models.Grid;
using Sellerix.Paginator;

namespace Sellerix.JqGrid.Extensions;

public static class GridExtensions
{
    private static readonly Dictionary<string, string> Operators = new()
    {
        ["eq"] = "{0} == @{1}", ["ne"] = "{0} != @{1}", ["lt"] = "{0} < @{1}", ["le"] = "{0} <= @{1}",
        ["gt"] = "{0} > @{1}", ["ge"] = "{0} >= @{1}", ["cn"] = "{0}.Contains(@{1})", ["bw"] = "{0}.StartsWith(@{1})"
    };

    /// <summary>
    /// Applies each rule whose data is neither empty nor "[All]", its data converted to the
    /// property's type, joined by the filter's AND or OR; then the sort.
    /// </summary>
    public static IQueryable<T> GridQuery<T>(this IQueryable<T> query, GridSettings grid)
    {
        var rules = grid.Where?.rules.Where(rule => !string.IsNullOrEmpty(rule.data) && rule.data != "[All]").ToList();
        if (rules?.Count > 0)
        {
            var values = rules.Select(rule => ToType(typeof(T).GetProperty(rule.field).PropertyType, rule.data)).ToArray();
            var predicate = string.Join(grid.Where.groupOp == "OR" ? " or " : " and ",
                rules.Select((rule, index) => string.Format(Operators[rule.op], rule.field, index)));
            query = query.Where(predicate, values);
        }
        if (!string.IsNullOrEmpty(grid.Sidx))
            query = query.OrderBy($"{grid.Sidx} {grid.Sord}");
        return query;
    }

    /// <summary>
    /// jqGrid's JSON: the page, the page count, the record count and the rows, each property as
    /// encoded text and each HtmlString as its HTML.
    /// </summary>
    public static JsonResult JqGridJsonResult<T>(this Controller controller, PaginatedList<T> list) =>
        controller.Json(new
        {
            page = list.Page,
            total = list.TotalPages,
            records = list.TotalCount,
            rows = list.Items.Select(item => typeof(T).GetProperties().ToDictionary(property => property.Name,
                property => property.GetValue(item) switch
                {
                    HtmlString html => html.Value,
                    var value => WebUtility.HtmlEncode(Convert.ToString(value, CultureInfo.InvariantCulture))
                }))
        });

    private static object ToType(Type type, string data) =>
        type.IsEnum ? Enum.Parse(type, data) : Convert.ChangeType(data, type, CultureInfo.InvariantCulture);
}
