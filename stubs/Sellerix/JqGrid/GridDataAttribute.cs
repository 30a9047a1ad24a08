// Stand-in for the host's jqGrid library, written from the Purchase area's calls.
using System;

namespace Sellerix.JqGrid;

[AttributeUsage(AttributeTargets.Property)]
public class GridDataAttribute : Attribute
{
    public bool Key { get; set; }
    public bool CanSearch { get; set; }
    public bool CanSort { get; set; }
    public string Link { get; set; }
}
