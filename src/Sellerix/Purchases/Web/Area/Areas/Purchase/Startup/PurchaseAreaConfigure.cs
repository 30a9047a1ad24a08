/*
 * Hooks the Purchase area into application startup: it serves no static files, maps the area's
 * conventional route, and applies pending EF Core migrations to the purchases database.
 */
using Microsoft.AspNetCore.Builder;
using Sellerix.AreasConfiguration.Web.Startup;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Sellerix.Purchases.DAL.Repository.NpgsqlEF.DBHelpers;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Startup
{
    public class PurchaseAreaConfigure : IAreaConfigure
    {
        /// <summary>
        /// Intentionally empty; the area adds no static file middleware.
        /// </summary>
        public void UseStaticFiles(IApplicationBuilder app)
        { }

        public void UseEndpoints(IApplicationBuilder app)
        {
            app.UseEndpoints(endpointRouteBuilder =>
            {
                // "Purchase/Purchase/Details/42" maps to area Purchase, controller Purchase,
                // action Details, id 42; when the action is left out, Index is used.
                endpointRouteBuilder.MapAreaControllerRoute(
                    "Purchase_default",
                    "Purchase",
                    "Purchase/{controller}/{action=Index}/{id?}");
            });
        }

        public void Execute(IApplicationBuilder app)
        {
            // The DbContext is resolved inside a scope that is created here and disposed after
            // migrating, since no request scope exists at startup.
            using (var serviceScope = app.ApplicationServices.CreateScope())
            {
                // Applies any pending EF Core migrations and creates the database if it does not
                // exist.
                serviceScope.ServiceProvider.GetRequiredService<NpgsqlEFContext>().Database.Migrate();
            }
        }
    }
}
