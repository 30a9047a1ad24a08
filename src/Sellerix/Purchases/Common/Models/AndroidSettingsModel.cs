/*
 * Android settings the settings page shows, copied to and from AndroidConfig.
 */
namespace Sellerix.Purchases.Common.Models
{
    public class AndroidSettingsModel
    {
        public bool IsActive { get; set; }
        public string BundleId { get; set; }
        public string PublicKey { get; set; }
    }
}
