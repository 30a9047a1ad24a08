namespace Sellerix.Purchases.Logic.GlobalServices
{
    /// <summary>
    /// Registered per request scope for the host; nothing in the area calls it yet.
    /// </summary>
    public class PurchaseGlobalService
    {
    }
}
