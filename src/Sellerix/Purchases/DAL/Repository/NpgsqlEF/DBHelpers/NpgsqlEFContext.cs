/*
 * EF Core context for the Purchases table; registration supplies options choosing PostgreSQL and
 * the connection string.
 */
using Microsoft.EntityFrameworkCore;
using Sellerix.Purchases.DAL.Models;

namespace Sellerix.Purchases.DAL.Repository.NpgsqlEF.DBHelpers
{
    public class NpgsqlEFContext : DbContext
    {
        public DbSet<Purchase> Purchases { get; set; }

        public NpgsqlEFContext(DbContextOptions<NpgsqlEFContext> options) : base(options)
        {
        }
    }
}
