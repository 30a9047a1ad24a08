// Stand-in for the host's jqGrid library, written from the Purchase area's calls.
using System.Collections.Generic;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Sellerix.JqGrid.Models.Grid;

/// <summary>
/// jqGrid's own request: page, sort column and order, and the filters as JSON.
/// </summary>
public class GridSettings
{
    private Filter _where;

    public int Page { get; set; }
    public string Sidx { get; set; }
    public string Sord { get; set; }
    public string Filters { get; set; }

    /// <summary>
    /// Parsed once, so changes made to its rules reach the query.
    /// </summary>
    [BindNever]
    public Filter Where => _where ??= string.IsNullOrEmpty(Filters) ? null : JsonSerializer.Deserialize<Filter>(Filters);
}

public class Filter
{
    public string groupOp { get; set; }
    public List<Rule> rules { get; set; }
}

public class Rule
{
    public string field { get; set; }
    public string op { get; set; }
    public string data { get; set; }
}
