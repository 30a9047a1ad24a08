// Stand-in for the host's BaseCommon area library, written from the Purchase area's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Sellerix.BaseCommon.Web.Area.Areas.BaseCommon;

/// <summary>
/// A visitor who isn't signed in is challenged (sent to sign in); a signed-in user holding none of
/// DefaultRoles is forbidden. CustomRoles name rights within the pages and grant no page access.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
public abstract class CustomAuthorizeAttribute : Attribute, IAuthorizationFilter
{
    protected abstract IEnumerable<string> DefaultRoles { get; }

    protected virtual IEnumerable<string> CustomRoles => Enumerable.Empty<string>();

    public void OnAuthorization(AuthorizationFilterContext context)
    {
        var user = context.HttpContext.User;
        if (user.Identity?.IsAuthenticated != true)
            context.Result = new ChallengeResult();
        else if (!DefaultRoles.Any(user.IsInRole))
            context.Result = new ForbidResult();
    }
}
