/*
 * iOS settings the settings page shows, copied to and from IOsConfig by matching property names.
 */
namespace Sellerix.Purchases.Common.Models
{
    public class IOsSettingsModel
    {
        public bool IsActive { get; set; }
        public string BundleId { get; set; }
        public bool IsProduction { get; set; }
        public string SharedSecret { get; set; }
    }
}
