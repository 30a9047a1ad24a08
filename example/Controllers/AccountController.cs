/*
 * Signs the caller in as the configured account: it finds the user by name or creates it, creates
 * any configured role that doesn't exist yet, replaces the user's roles with the configured set,
 * then issues a session cookie and redirects.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Sellerix.Authorization.Web.DAL.Models.Core;

namespace Sellerix.Purchases.Example.Controllers;

/// <summary>
/// Sign-in stand-in: signs the visitor in as the staff account "Staff:UserName" holding exactly the
/// roles "Staff:Roles" (comma separated), then returns to ReturnUrl.
/// </summary>
public class AccountController(UserManager<ApplicationUser> userManager, RoleManager<IdentityRole> roleManager,
    SignInManager<ApplicationUser> signInManager, IConfiguration configuration) : Controller
{
    public async Task<IActionResult> Login(string returnUrl = "/")
    {
        var userName = configuration["Staff:UserName"];
        var roles = configuration["Staff:Roles"].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        var user = await userManager.FindByNameAsync(userName);
        if (user == null)
        {
            user = new ApplicationUser { UserName = userName };
            await userManager.CreateAsync(user);
        }
        foreach (var role in roles)
            if (!await roleManager.RoleExistsAsync(role))
                await roleManager.CreateAsync(new IdentityRole(role));
        // Clearing every current role first leaves exactly the configured set, so a role dropped
        // from the configuration is taken away at the next sign-in.
        await userManager.RemoveFromRolesAsync(user, await userManager.GetRolesAsync(user));
        await userManager.AddToRolesAsync(user, roles);
        await signInManager.SignInAsync(user, isPersistent: false);
        // LocalRedirect throws for a returnUrl outside this site.
        return LocalRedirect(returnUrl);
    }
}
