/*
 * Authorization attribute for the Purchase area. It gives its base attribute the view role as the
 * default role list and the edit role as the custom role list. Each getter builds a new list on
 * every read.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Sellerix.Purchases.Common;
using Sellerix.BaseCommon.Web.Area.Areas.BaseCommon;
using Sellerix.Purchases.Web.Area.Areas.Purchase.Common;
using Sellerix.Purchases.Web.Area.Areas.Purchase.Models;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Controllers
{
 [Area("Purchase")]
 public class PurchaseControllerAutorize : CustomAuthorizeAttribute
 {
	protected override IEnumerable<string> DefaultRoles { get { return new List<string> { Constants.ViewRole }; } }

	protected override IEnumerable<string> CustomRoles
	{
	 get { return new List<string> { Constants.EditRole }; }
	}
 }
}
