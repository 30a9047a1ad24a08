/*
 * Checks the purchase list's jqGrid JSON on the example host: filtering by enum name and by date,
 * the [All] value that filters nothing, paging by 30 and sorting. List sends AND-joined rules as
 * jqGrid's filters JSON with the given page and sort, and Column reads one field from every
 * returned row.
 */
using System.Text.Json;
using Sellerix.Purchases.Global.Common.Enums;

namespace Sellerix.Purchases.Tests;

public class GridTests(HostFactory factory) : IClassFixture<HostFactory>
{
    private async Task<JsonElement> List(string query, params (string Field, string Op, string Data)[] rules)
    {
        var filters = JsonSerializer.Serialize(new { groupOp = "AND", rules = rules.Select(rule => new { field = rule.Field, op = rule.Op, data = rule.Data }) });
        // The filters JSON is escaped because it holds quotes, braces and commas.
        var json = await factory.CreateClient().GetStringAsync($"/Purchase/Purchase/List?_search=true&rows=30&{query}&filters={Uri.EscapeDataString(filters)}");
        return JsonDocument.Parse(json).RootElement;
    }

    private static IEnumerable<string> Column(JsonElement grid, string name) => grid.GetProperty("rows").EnumerateArray().Select(row => row.GetProperty(name).GetString());

    [Fact]
    public async Task List_FiltersBySystemName_ByCreatedDate_AndAllFiltersNothing()
    {
        factory.Seed(HostFactory.NewPurchase(PurchaseSystemType.GooglePlay, created: new DateTime(2026, 1, 10)),
            HostFactory.NewPurchase(PurchaseSystemType.Apple, created: new DateTime(2026, 1, 20)),
            HostFactory.NewPurchase(PurchaseSystemType.Apple, created: new DateTime(2026, 2, 5)));

        // The rule carries the enum name, which the grid parses into the enum, leaving the two
        // Apple rows.
        var apple = await List("page=1", ("PurchaseSystem", "eq", "Apple"));
        Assert.Equal(["Apple", "Apple"], Column(apple, "PurchaseSystem"));

        // Created comes back as the invariant culture's month/day/year text, and the ascending
        // sort fixes the order of the two later purchases.
        var fromJanuary20 = await List("page=1&sidx=Created&sord=asc", ("Created", "ge", "2026-01-20"));
        Assert.Equal(["01/20/2026 00:00:00", "02/05/2026 00:00:00"], Column(fromJanuary20, "Created"));
        var beforeJanuary20 = await List("page=1", ("Created", "lt", "2026-01-20"));
        Assert.Equal(["01/10/2026 00:00:00"], Column(beforeJanuary20, "Created"));

        // Rules whose data is [All] are dropped before the query, so all three purchases count.
        var all = await List("page=1", ("PurchaseSystem", "eq", "[All]"), ("Status", "eq", "[All]"));
        Assert.Equal(3, all.GetProperty("records").GetInt32());
    }

    [Fact]
    public async Task List_PagesBy30_AndSortsByAColumn()
    {
        factory.Seed(Enumerable.Range(1, 35).Select(i => HostFactory.NewPurchase(price: (i % 9 + 0.5).ToString(System.Globalization.CultureInfo.InvariantCulture))).ToArray());

        var second = await List("page=2&sidx=HardPrice&sord=asc");

        // 35 rows at 30 a page: page 2 holds 5, and total is (35 + 30 - 1) / 30 = 2.
        Assert.Equal(5, second.GetProperty("rows").GetArrayLength());
        Assert.Equal(2, second.GetProperty("page").GetInt32());
        Assert.Equal(2, second.GetProperty("total").GetInt32());
        Assert.Equal(35, second.GetProperty("records").GetInt32());
        var prices = Column(await List("page=1&sidx=HardPrice&sord=desc"), "HardPrice").Select(float.Parse).ToList();
        Assert.Equal(prices.OrderDescending(), prices);
        // ManageLinks is an HtmlString, so its anchor HTML arrives unencoded.
        Assert.Contains("/Purchase/Purchase/Details/", Column(second, "ManageLinks").First());
    }
}
