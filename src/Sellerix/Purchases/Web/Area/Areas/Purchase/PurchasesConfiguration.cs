/*
 * Describes the "Purchases" configuration section: a required free-purchases flag plus separate
 * Android and iOS settings, each with its own IsActive flag and bundle id.
 */
using System.ComponentModel.DataAnnotations;
using Sellerix.Configuration;

namespace Sellerix.Purchases.Web.Area.Areas.Purchase;

public class PurchasesConfiguration : IConfigurationModel
{
    public const string SectionKey = "Purchases";
    /// <summary>
    /// Returns the same value as the SectionKey constant, so code that holds only an instance can
    /// still read the section name.
    /// </summary>
    public string SectionName => SectionKey;

    [Required] 
    public bool IsFreePurchasesOn { get; set; }
    public AndroidConfig Android { get; set; }
    public IOsConfig IOs { get; set; }
}

public class AndroidConfig
{
    public bool IsActive { get; set; }
    public string BundleId { get; set; }
    public string PublicKey { get; set; }
}

public class IOsConfig
{
    public bool IsActive { get; set; }
    public string BundleId { get; set; }
    public bool IsProduction { get; set; }
    public string SharedSecret { get; set; }
}
