/*
 * Shows and saves the Android, iOS and free-purchase settings. GET copies the bound
 * PurchasesConfiguration into a SettingModel, and a valid POST writes the form back into that same
 * object and returns to the purchase list on the same page.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Sellerix.Authorization.Web.DAL.Models.Core;
using Sellerix.ObjectExtensions;
using Sellerix.Purchases.Common.Models;
using Sellerix.Purchases.Web.Area.Areas.Purchase.Models;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Controllers
{
    [PurchaseControllerAutorize]
    public class SettingsController : BasePurchaseController
    {
        // The bound configuration lives as long as the process, so saved settings last until it ends.
        private readonly PurchasesConfiguration _configuration;

        public SettingsController(UserManager<ApplicationUser> userManager,
                                  IOptions<PurchasesConfiguration> configuration) : base(userManager)
        {
            _configuration = configuration.Value;
        }

        [HttpGet]
        public ActionResult Index(int? page)
        {
            ViewBag.Page = page;
            // Construct copies properties of the same name and type into new objects, so the form
            // edits copies, not the configuration itself.
            return View(new SettingModel(_configuration.Android.Construct<AndroidConfig, AndroidSettingsModel>(),
                                         _configuration.IOs.Construct<IOsConfig, IOsSettingsModel>(),
                                         _configuration.Construct<PurchasesConfiguration, FreeSettingModel>()));
        }

        [HttpPost]
        public ActionResult Index(SettingModel settingModel, int? page)
        {
            // An invalid post shows what was submitted again with its errors and leaves the
            // settings unchanged.
            if (!ModelState.IsValid)
            {
                ViewBag.Page = page;
                return View(settingModel);
            }

            // Android and IOs are replaced by new objects built from the form rather than edited
            // in place.
            _configuration.Android = settingModel.AndroidSettingsModel.Construct<AndroidSettingsModel, AndroidConfig>();
            _configuration.IOs = settingModel.IOsSettingsModel.Construct<IOsSettingsModel, IOsConfig>();
            _configuration.IsFreePurchasesOn = settingModel.FreeSettingModel.IsFreePurchasesOn;

            return RedirectToAction("Index", "Purchase", new { page });
        }
    }
}
