using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Sellerix.Purchases.DAL.Models;
using Sellerix.Purchases.DAL.Repository.NpgsqlEF.DBHelpers;
using Sellerix.Purchases.Global.Common.Enums;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sellerix.Purchases.Tests;

/// <summary>
/// The example host on the test database purchases_test, migrated at start as the host does.
/// </summary>
public class HostFactory : WebApplicationFactory<Program>
{
    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Purchases", "Host=localhost;Database=purchases_test;Username=postgres;Password=postgres");

    /// <summary>
    /// Replaces every purchase with the given ones.
    /// </summary>
    public Purchase[] Seed(params Purchase[] purchases)
    {
        using var scope = Services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<NpgsqlEFContext>();
        context.Purchases.ExecuteDelete();
        context.Purchases.AddRange(purchases);
        context.SaveChanges();
        return purchases;
    }

    public static Purchase NewPurchase(PurchaseSystemType system = PurchaseSystemType.GooglePlay, PurchaseStatusType status = PurchaseStatusType.Completed,
        string price = "4.99", DateTime? created = null, string transactionId = "GPA.1") => new()
    {
        UserId = 7, PurchaseSystem = (int)system, Status = status, TransactionId = transactionId, PackageId = "gems_100",
        Price = price, HardPrice = float.Parse(price), Created = Sellerix.Common.CustomDate.SecondsSinceReferenceDate(created ?? new DateTime(2026, 1, 15)),
        Receipt = "receipt-" + transactionId, Response = "{}", PackageInfo = "{}"
    };

    /// <summary>
    /// A client signed in through the host's sign-in stand-in that doesn't follow redirects.
    /// </summary>
    public async Task<HttpClient> SignedInClient()
    {
        var client = CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        await client.GetAsync("/Account/Login");
        return client;
    }
}
