/*
 * Whether free purchases are on, as the settings page edits it.
 */
namespace Sellerix.Purchases.Common.Models
{
    public class FreeSettingModel
    {
        public bool IsFreePurchasesOn { get; set; }
    }
}
