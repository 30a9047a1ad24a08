/*
 * Checks the details page and its access rules: a seeded purchase shows with its receipt, an
 * unknown id returns to the list, an anonymous visitor is sent to sign in, and a user holding only
 * PurchaseEdit is refused.
 */
using System.Net;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Sellerix.Purchases.Tests;

public class DetailsAndAccessTests(HostFactory factory) : IClassFixture<HostFactory>
{
    [Fact]
    public async Task Details_ShowsTheSeededPurchaseWithItsReceipt()
    {
        var purchase = factory.Seed(HostFactory.NewPurchase(transactionId: "GPA.777"))[0];

        // The default client follows redirects and keeps cookies, so the sign-in challenge runs
        // AccountController.Login, which signs the staff account in and redirects back to this
        // page.
        var html = await factory.CreateClient().GetStringAsync($"/Purchase/Purchase/Details/{purchase.Id}");

        Assert.Contains("GPA.777", html);
        Assert.Contains("receipt-GPA.777", html);
    }

    [Fact]
    public async Task Details_OfAnUnknownId_GoesBackToIndex()
    {
        factory.Seed();
        var client = await factory.SignedInClient();

        var response = await client.GetAsync("/Purchase/Purchase/Details/123456");

        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.Equal("/Purchase/Purchase", response.Headers.Location!.OriginalString);
    }

    [Fact]
    public async Task Access_NotSignedIn_IsSentToSignIn_AndWithoutPurchaseView_IsRefused()
    {
        var anonymous = factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        var response = await anonymous.GetAsync("/Purchase/Purchase/Details/1");
        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.StartsWith("http://localhost/Account/Login", response.Headers.Location!.ToString());

        // This separate host signs its staff account in with only PurchaseEdit, and the
        // access-denied event set in Program.cs turns the refusal into 403.
        var editor = factory.WithWebHostBuilder(builder => builder.UseSetting("Staff:Roles", "PurchaseEdit")).CreateClient();
        Assert.Equal(HttpStatusCode.Forbidden, (await editor.GetAsync("/Purchase/Purchase/Details/1")).StatusCode);
    }
}
