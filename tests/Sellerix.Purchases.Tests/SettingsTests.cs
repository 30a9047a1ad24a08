/*
 * Checks that the settings page shows the stored store and free-purchase settings, that posting
 * the form redirects to the purchase grid with the same page number, and that the next visit
 * renders the saved values.
 */
namespace Sellerix.Purchases.Tests;

public class SettingsTests(HostFactory factory) : IClassFixture<HostFactory>
{
    [Fact]
    public async Task Settings_ShowsTheSection_AndSaveIsShownByTheNextVisit()
    {
        var client = await factory.SignedInClient();
        var before = await client.GetStringAsync("/Purchase/Settings?page=3");
        Assert.Contains("value=\"com.example.game\"", before);
        // The pattern keeps checked and the id inside one tag, so it matches only a checked box
        // for that field.
        Assert.Matches("checked=\"checked\"[^>]*id=\"FreeSettingModel_IsFreePurchasesOn\"", before);

        var response = await client.PostAsync("/Purchase/Settings?page=3", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["AndroidSettingsModel.IsActive"] = "true", ["AndroidSettingsModel.BundleId"] = "com.example.saved", ["AndroidSettingsModel.PublicKey"] = "key",
            ["IOsSettingsModel.IsActive"] = "true", ["IOsSettingsModel.BundleId"] = "ios.bundle", ["IOsSettingsModel.IsProduction"] = "true",
            ["IOsSettingsModel.SharedSecret"] = "secret", ["FreeSettingModel.IsFreePurchasesOn"] = "false"
        }));

        Assert.Equal("/Purchase/Purchase?page=3", response.Headers.Location!.OriginalString);
        var after = await client.GetStringAsync("/Purchase/Settings");
        Assert.Contains("value=\"com.example.saved\"", after);
        Assert.Matches("checked=\"checked\"[^>]*id=\"IOsSettingsModel_IsProduction\"", after);
        // The free-purchase switch was posted as false, so its box must now render unchecked.
        Assert.DoesNotMatch("checked=\"checked\"[^>]*id=\"FreeSettingModel_IsFreePurchasesOn\"", after);
    }
}
