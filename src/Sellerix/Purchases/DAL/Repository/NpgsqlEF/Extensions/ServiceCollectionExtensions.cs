/*
 * Registers the purchase data layer for dependency injection: the PostgreSQL context and the
 * repository built on it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Sellerix.Purchases.DAL.Repository.NpgsqlEF.DBHelpers;

namespace Sellerix.Purchases.DAL.Repository.NpgsqlEF.Extensions
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// The purchases context on PostgreSQL (connection string "Purchases") and its repository.
        /// </summary>
        public static IServiceCollection AddPurchasesDal(this IServiceCollection services, IConfiguration configuration)
        {
            services.AddDbContext<NpgsqlEFContext>(options => options.UseNpgsql(configuration.GetConnectionString("Purchases")));
            // Scoped, like the context from AddDbContext, so each request gets one repository
            // sharing that request's context.
            return services.AddScoped<IPurchaseRepository, PurchaseRepository>();
        }
    }
}
