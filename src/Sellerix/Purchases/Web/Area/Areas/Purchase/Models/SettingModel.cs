/*
 * Bundles the Android, iOS and free-purchase settings models into one object for the purchase
 * area.
 */
using Sellerix.Purchases.Common.Models;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase.Models;

public class SettingModel
{
    public AndroidSettingsModel AndroidSettingsModel { get; set; }
    public IOsSettingsModel IOsSettingsModel { get; set; }
    public FreeSettingModel FreeSettingModel { get; set; }

    public SettingModel()
    {
    }

    /// <summary>
    /// Assigns each argument directly to its property; the parameterless constructor leaves all
    /// three null.
    /// </summary>
    public SettingModel(AndroidSettingsModel androidSettingsModel, IOsSettingsModel iosSettingsModel, FreeSettingModel freeSettingModel)
    {
        AndroidSettingsModel = androidSettingsModel;
        IOsSettingsModel = iosSettingsModel;
        FreeSettingModel = freeSettingModel;
    }
}
