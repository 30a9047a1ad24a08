/*
 * Shows revenue figures for the purchases that match a search. A posted search goes through
 * SetMasks(true) and is redirected to Index as route values. Index binds them again and calls
 * GetListsFromMasks(true), then asks the repository for the matching purchases. It sums their text
 * prices into a total, a count and an average. These figures are rendered together with the search
 * in a PurchaseRevenueGroupModel.
 */
using Microsoft.AspNetCore.Mvc;
using Sellerix.Authorization.Web.DAL.Models.Core;
using Microsoft.AspNetCore.Identity;
using Sellerix.Extensions;
using Sellerix.Purchases.DAL.Repository;
using Sellerix.Purchases.Web.Area.Areas.Purchase.Models;
using System;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Sellerix.ObjectExtensions;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Controllers
{
    [Microsoft.AspNetCore.Mvc.Area("Purchase")]
    [PurchaseControllerAutorize]
    public class PurchaseRevenueController : BasePurchaseController
    {
        private readonly IPurchaseRepository _purchaseRepository;

        public PurchaseRevenueController(UserManager<ApplicationUser> userManager, 
                                         IPurchaseRepository purchaseRepository) : base(userManager)
        {
            _purchaseRepository = purchaseRepository;
        }

        public async System.Threading.Tasks.Task<ActionResult> Index()
        {
            SearchPurchaseModel searchPurchaseModel = new SearchPurchaseModel();

            // Binding reads the route values written by Search; if it fails, the action redirects
            // to Index with no values.
            if (await TryUpdateModelAsync(searchPurchaseModel))
            {
                ViewBag.UserId = searchPurchaseModel.UserId;

                // Called before GetListByParameters, which takes the model's ShopItemTypes,
                // PurchaseSystemTypes and PurchaseStatusTypes lists.
                searchPurchaseModel.GetListsFromMasks(true);

                // Every filter comes from the bound search model, including the purchase id range
                // and the completion-date range.
                var purchasesList = _purchaseRepository.GetListByParameters(searchPurchaseModel.TransactionIdFilter,
                                                                            searchPurchaseModel.UserId,
                                                                            searchPurchaseModel.ShopItemTypes,
                                                                            searchPurchaseModel.PurchaseSystemTypes,
                                                                            searchPurchaseModel.PurchaseStatusTypes,
                                                                            searchPurchaseModel.CompletedOnFrom,
                                                                            searchPurchaseModel.CompletedOnTo,
                                                                            searchPurchaseModel.PurchaseIdFrom,
                                                                            searchPurchaseModel.PurchaseIdTo);

                int count = purchasesList.Count();
                double total = 0;
                foreach (var purchase in purchasesList)
                {
                    // Price is stored as text; a value that double.Parse cannot read throws and
                    // fails the whole page.
                    total += double.Parse(purchase.Price);
                }

                // The average is total divided by count, guarded so that no purchases gives 0
                // instead of NaN; e.g. prices "10" and "20.5" give total 30.5, count 2 and average
                // 15.25.
                var purchaseRevenueModel = new PurchaseRevenueModel(count > 0 ? total / count : 0, count, total);
                // The group model carries the search back to the view along with the computed
                // figures.
                var purchaseRevenueGroupModel = new PurchaseRevenueGroupModel(searchPurchaseModel,
                                                                              purchaseRevenueModel);

                return View(purchaseRevenueGroupModel);
            }
            else
                return RedirectToAction("Index");
        }

        [HttpPost]
        public async System.Threading.Tasks.Task<ActionResult> Search(IFormCollection collection)
        {
            SearchPurchaseModel searchPurchaseModel = new SearchPurchaseModel();

            // This follows the same flow as PurchaseController.Search, except that the redirect
            // targets this controller's Index, which computes revenue from the route values.
            if (await TryUpdateModelAsync(searchPurchaseModel))
            {
                searchPurchaseModel.SetMasks(true);

                return RedirectToAction("Index", searchPurchaseModel.Construct<SearchPurchase, SearchPurchase>());
            }
            else
                return RedirectToAction("Index");
        }
    }
}
