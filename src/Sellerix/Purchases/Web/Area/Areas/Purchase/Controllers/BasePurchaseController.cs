/*
 * Gives the Purchase area's controllers a shared base that puts them in the Purchase area and
 * passes the user manager on to the common base controller.
 */
using Microsoft.AspNetCore.Mvc;
using Sellerix.Authorization.Web.DAL.Models.Core;
using Microsoft.AspNetCore.Identity;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Controllers
{
    [Area("Purchase")]
    public class BasePurchaseController : Sellerix.BaseCommon.Web.Area.Areas.BaseCommon.Controllers.BaseController
    {
        public BasePurchaseController(UserManager<ApplicationUser> userManager) : base(userManager) { }
    }
}
