// Stand-in for the host's BaseCommon area library, written from the Purchase area's calls.
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Sellerix.Authorization.Web.DAL.Models.Core;

namespace Sellerix.BaseCommon.Web.Area.Areas.BaseCommon.Controllers;

public class BaseController : Controller
{
    protected readonly UserManager<ApplicationUser> UserManager;

    public BaseController(UserManager<ApplicationUser> userManager)
    {
        UserManager = userManager;
    }
}
