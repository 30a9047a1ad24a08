/*
 * Serves the purchase list and detail pages of the Purchase area. A posted search form is bound to
 * SearchPurchaseModel, run through SetMasks and sent as route values on a redirect to Index.
 * Index's page hosts a jqGrid that loads its rows from List. List rewrites two filter values
 * before it builds the query and pages the rows from the repository. Details shows one purchase by
 * id.
 */
using Microsoft.AspNetCore.Mvc;
using Sellerix.Authorization.Web.DAL.Models.Core;
using Sellerix.JqGrid.Models.Grid;
using Microsoft.AspNetCore.Identity;
using Sellerix.Purchases.DAL.Repository;
using Sellerix.Purchases.Web.Area.Areas.Purchase.Models;
using Sellerix.Extensions;
using Sellerix.Common;
using System;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Sellerix.Purchases.Global.Common.Enums;
using Sellerix.JqGrid.Extensions;
using Sellerix.Paginator;
using Sellerix.ObjectExtensions;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Controllers
{
    [PurchaseControllerAutorize]
    public class PurchaseController : BasePurchaseController
    {
        private readonly IPurchaseRepository _purchaseRepository;

        public PurchaseController(UserManager<ApplicationUser> userManager, 
                                  IPurchaseRepository purchaseRepository) : base(userManager)
        {
            _purchaseRepository = purchaseRepository;
        }

        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> Search(IFormCollection collection)
        {
            SearchPurchaseModel searchPurchaseModel = new SearchPurchaseModel();

            // TryUpdateModelAsync fills the model from the request and reports whether binding and
            // validation succeeded; on failure the search is dropped and Index opens with no route
            // values.
            if (await TryUpdateModelAsync(searchPurchaseModel))
            {
                searchPurchaseModel.SetMasks(true);

                // Redirecting carries the search as route values in the Index URL instead of
                // rendering a page straight from the POST.
                return RedirectToAction("Index", searchPurchaseModel.Construct<SearchPurchase, SearchPurchase>());
            }
            else
                return RedirectToAction("Index");
        }

        [HttpGet]
        public ActionResult Index(int? page)
        {
            // The grid model gets its grid id, the List URL it fetches rows from, and the page
            // number taken from the query string.
            return View(new JqGrid.Models.JqWebGridModel<PurchaseSmallModel>("jqGridPurchase",
                                                                            Url.Action("List"),
                                                                            page));
        }

        [HttpGet]
        public Microsoft.AspNetCore.Mvc.JsonResult List(GridSettings grid)
        {
            // Page size is fixed at 30 rows per request; only grid.Page chooses which page is
            // returned.
            int pageSize = 30;

            // When the grid sends no filter, Where is null, so the null-conditional leaves rulePS
            // null and the rewrite is skipped.
            Rule rulePS = grid.Where?.rules.FirstOrDefault(x => x.field == "PurchaseSystem");
            // Empty values and "[All]" are left unchanged.
            if (rulePS != null && !string.IsNullOrEmpty(rulePS.data) && rulePS.data != "[All]")
            {
                // The filter arrives as an enum name and is replaced by its numeric value as text,
                // e.g. a name whose PurchaseSystemType value is 2 becomes "2".
                rulePS.data = ((int)rulePS.data.ParseToEnum<PurchaseSystemType>()).ToString();
            }

            Rule ruleC = grid.Where?.rules.FirstOrDefault(x => x.field == "Created");
            if (ruleC != null && !string.IsNullOrEmpty(ruleC.data) && ruleC.data != "[All]")
            {
                // A date string becomes the number of seconds since CustomDate's reference date;
                // DateTime.Parse throws on text it cannot read.
                ruleC.data = CustomDate.SecondsSinceReferenceDate(DateTime.Parse(ruleC.data)).ToString();
            }

            // The rules are edited in place on grid, so both rewrites have to run before GridQuery
            // reads them.
            var query = _purchaseRepository.GetAsNoTracking().GridQuery(grid);

            // Paginate takes page grid.Page of pageSize rows and maps each entity to a
            // PurchaseSmallModel, passing false as its second argument.
            return this.JqGridJsonResult(query.Paginate(pageSize, grid.Page, x => new PurchaseSmallModel(x, false)));
        }

        public async System.Threading.Tasks.Task<ActionResult> Details(long id, int? page = null, bool isBackToUser = false)
        {
            var purchase = await _purchaseRepository.FindAsync(id);
            // An unknown id sends the user back to the list instead of showing an error.
            if (purchase == null)
            {
                return RedirectToAction("Index");
            }

            var purchaseModel = new PurchaseModel(purchase);

            // These ViewBag values hand the caller's page number and return target through to the
            // view.
            ViewBag.IsBackToUser = isBackToUser;
            ViewBag.Page = page;

            return View(purchaseModel);
        }
    }
}
