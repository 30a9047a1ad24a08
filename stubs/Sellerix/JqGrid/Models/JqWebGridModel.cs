// Stand-in for the host's jqGrid library, written from the Purchase area's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace Sellerix.JqGrid.Models;

public class JqWebGridModel
{
    public string GridId { get; }
    public string DataUrl { get; }
    public int? Page { get; }

    /// <summary>
    /// jqGrid's colModel, one column a property of the row type.
    /// </summary>
    public IReadOnlyList<object> ColModel { get; protected init; }

    public JqWebGridModel(string gridId, string dataUrl, int? page)
    {
        GridId = gridId;
        DataUrl = dataUrl;
        Page = page;
    }
}

public class JqWebGridModel<T> : JqWebGridModel
{
    public JqWebGridModel(string gridId, string dataUrl, int? page) : base(gridId, dataUrl, page)
    {
        ColModel = typeof(T).GetProperties().Select(Column).ToList();
    }

    /// <summary>
    /// An enum column is searched by a select of "[All]" and the enum's names; a string column by
    /// contains, equals or begins with; any other by comparison.
    /// </summary>
    private static object Column(PropertyInfo property)
    {
        var gridData = property.GetCustomAttribute<GridDataAttribute>() ?? new GridDataAttribute();
        var type = property.PropertyType;
        return new
        {
            name = property.Name,
            label = property.GetCustomAttribute<DisplayAttribute>()?.Name ?? property.Name,
            key = gridData.Key,
            search = gridData.CanSearch,
            sortable = gridData.CanSort,
            stype = type.IsEnum ? "select" : "text",
            searchoptions = new
            {
                sopt = type == typeof(string) ? new[] { "cn", "eq", "bw" } : new[] { "eq", "ne", "lt", "le", "gt", "ge" },
                value = type.IsEnum ? string.Join(";", Enum.GetNames(type).Prepend("[All]").Select(name => name + ":" + name)) : null
            }
        };
    }
}
