/*
 * Registers the purchases area's services: it binds its configuration section to
 * PurchasesConfiguration, adds the data access layer, and adds the scoped PurchaseGlobalService.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Sellerix.AreasConfiguration.Web.Startup;
using Sellerix.Purchases.DAL.Repository.NpgsqlEF.Extensions;
using Sellerix.Purchases.Logic.GlobalServices;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Startup
{
    public class PurchasesAreaConfigureServices : IAreaConfigureServices
    {
        public void ConfigureServices(IServiceCollection services, IConfiguration configuration, string environmentName)
        {
            // инициализируем настройки из раздела
            services.Configure<PurchasesConfiguration>(configuration.GetSection(PurchasesConfiguration.SectionKey));
            
            // The data access registrations receive the configuration as well, so they can read
            // their own settings.
            services.AddPurchasesDal(configuration);

            // Scoped, so each request gets one shared PurchaseGlobalService instance.
            services.AddScoped<PurchaseGlobalService>();
        }
    }
}
