// Stand-in for the host's BaseCommon area library, written from the Purchase area's calls.
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.AspNetCore.Html;

namespace Sellerix.BaseCommon.Web.Area.Areas.BaseCommon.Models;

/// <summary>
/// A grid row with its manage links; an href left null has no link.
/// </summary>
public abstract class PaginatedManageModel
{
    protected abstract string EditHref { get; }
    protected abstract string DetailsHref { get; }
    protected abstract string DeleteHref { get; }
    protected abstract string DeleteConfirmHref { get; }
    protected abstract string DeleteMessage { get; }
    protected abstract string DuplicateHref { get; }

    [Display(Name = "Manage")]
    public HtmlString ManageLinks => new HtmlString(string.Join(" ",
        new[] { ("Edit", EditHref), ("Details", DetailsHref), ("Duplicate", DuplicateHref), ("Delete", DeleteHref) }
            .Where(link => link.Item2 != null)
            .Select(link => $"<a href=\"{link.Item2}\">{link.Item1}</a>")));
}
