/*
 * Checks the purchase revenue report and the purchase search against the test host: each test
 * reseeds the purchases, reads the report's three figures from the rendered page and compares them
 * with what the seeded rows and filter let through, while the last test round-trips the search
 * model between lists and masks.
 */
using System.Text.RegularExpressions;
using Sellerix.Purchases.Global.Common.Enums;
using Sellerix.Purchases.Web.Area.Areas.Purchase.Models;
using static Sellerix.Purchases.Tests.HostFactory;

namespace Sellerix.Purchases.Tests;

public class RevenueAndSearchTests(HostFactory factory) : IClassFixture<HostFactory>
{
    /// <summary>
    /// Pulls the text of the elements with ids PurchaseCount, TotalRevenue and MeanRevenue in page
    /// order and joins it with spaces, so a page showing 2, 10 and 5 yields "2 10 5"; a missing
    /// element simply drops out of the string.
    /// </summary>
    private static string Report(string html) =>
        string.Join(" ", Regex.Matches(html, "id=\"(?:PurchaseCount|TotalRevenue|MeanRevenue)\">([^<]*)<").Select(match => match.Groups[1].Value));

    [Fact]
    public async Task Report_CountsTotalsAndMeansTheMatchingPrices()
    {
        // Only the second and third rows pass every filter: the first lies below the id range, the
        // Default one fails the system mask, the Canceled one fails the status mask, and the March
        // one fails the date range though its id is the upper bound, leaving 2.5 + 7.5 = 10 over
        // two rows, mean 5.
        var ids = factory.Seed(NewPurchase(price: "1234567.89", transactionId: "GPA.2"), NewPurchase(price: "2.5"),
            NewPurchase(PurchaseSystemType.Apple, PurchaseStatusType.Success, "7.5", new DateTime(2026, 1, 20)),
            NewPurchase(PurchaseSystemType.Default, price: "100"), NewPurchase(status: PurchaseStatusType.Canceled, price: "100"),
            NewPurchase(price: "100", created: new DateTime(2026, 3, 1))).Select(purchase => purchase.Id).ToList();
        var client = factory.CreateClient();
        var filter = $"BitMaskForPurchaseSystem=6&BitMaskForPurchaseStatus=6&CompletedOnFrom={Sellerix.Common.CustomDate.SecondsSinceReferenceDate(new DateTime(2026, 1, 1))}" +
                     $"&CompletedOnTo={Sellerix.Common.CustomDate.SecondsSinceReferenceDate(new DateTime(2026, 2, 1))}&PurchaseIdFrom={ids[1]}&PurchaseIdTo={ids[^1]}";

        Assert.Equal("2 10 5", Report(await client.GetStringAsync("/Purchase/PurchaseRevenue/Index?" + filter)));
        // Every seeded row belongs to user 7, so an unmatched user yields zeros.
        Assert.Equal("0 0 0", Report(await client.GetStringAsync("/Purchase/PurchaseRevenue/Index?UserId=999")));
        Assert.Equal("1 1234567.89 1234567.89", Report(await client.GetStringAsync("/Purchase/PurchaseRevenue/Index?TransactionIdFilter=GPA.2")));
    }

    [Fact]
    public async Task Search_RedirectsWithMasks_AndTheReportFollowsThem()
    {
        factory.Seed(NewPurchase(price: "3"), NewPurchase(PurchaseSystemType.Apple, price: "100"), NewPurchase(status: PurchaseStatusType.New, price: "100"));
        var client = await factory.SignedInClient();
        var form = new FormUrlEncodedContent([new("PurchaseSystemTypes", "GooglePlay"), new("PurchaseStatusTypes", "Completed")]);

        // The client doesn't follow redirects, so the mask query is read straight from the
        // Location header.
        var grid = (await client.PostAsync("/Purchase/Purchase/Search", form)).Headers.Location!.OriginalString;
        var revenue = (await client.PostAsync("/Purchase/PurchaseRevenue/Search", form)).Headers.Location!.OriginalString;

        Assert.StartsWith("/Purchase/Purchase?BitMaskForPurchaseSystem=2&BitMaskForPurchaseStatus=4", grid);
        Assert.StartsWith("/Purchase/PurchaseRevenue?BitMaskForPurchaseSystem=2&BitMaskForPurchaseStatus=4", revenue);
        // Only the row priced 3 is both GooglePlay and Completed.
        Assert.Equal("1 3 3", Report(await client.GetStringAsync(revenue)));
    }

    [Fact]
    public void SearchPurchase_MasksListsAndBack()
    {
        var search = new SearchPurchase { PurchaseSystemTypes = [PurchaseSystemType.GooglePlay, PurchaseSystemType.Apple], PurchaseStatusTypes = [] };
        Assert.Equal(-1, search.BitMaskForPurchaseSystem);

        // An empty status list becomes mask 0, and the system list is cleared once it is masked.
        search.SetMasks(true);
        Assert.Equal((6, 0), (search.BitMaskForPurchaseSystem, search.BitMaskForPurchaseStatus));
        Assert.Null(search.PurchaseSystemTypes);

        search.GetListsFromMasks(true);
        Assert.Equal([PurchaseSystemType.GooglePlay, PurchaseSystemType.Apple], search.PurchaseSystemTypes);
        Assert.Empty(search.PurchaseStatusTypes);

        var all = new SearchPurchase();
        all.GetListsFromMasks(true);
        Assert.Null(all.PurchaseSystemTypes);
        all.GetListsFromMasks(false);
        Assert.Equal(4, all.PurchaseStatusTypes.Count);
    }
}
