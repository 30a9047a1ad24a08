using Microsoft.AspNetCore.Mvc;

namespace Sellerix.Purchases.Example.Controllers;

/// <summary>
/// The host's menu, where the area's "Menu" links go.
/// </summary>
public class HomeController : Controller
{
    public IActionResult Index() => View();
}
