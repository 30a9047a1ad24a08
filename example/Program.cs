/*
 * Builds the example host around the Purchase area: the area registers its services and Identity
 * keeps users and roles in an in-memory database. The pipeline then runs the area's Execute step,
 * static files, routing, authentication, authorization, the area's endpoints and finally the
 * default controller route.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.FileProviders;
using Sellerix.Authorization.Web.DAL.Models.Core;
using Sellerix.Purchases.Web.Area.Areas.Purchase.Startup;

var builder = WebApplication.CreateBuilder(args);
new PurchasesAreaConfigureServices().ConfigureServices(builder.Services, builder.Configuration, builder.Environment.EnvironmentName);
builder.Services.AddControllersWithViews();

// Sign-in stand-in: Identity on an in-memory store; AccountController signs in the staff account.
builder.Services.AddDbContext<IdentityDbContext<ApplicationUser>>(options => options.UseInMemoryDatabase("Identity"));
builder.Services.AddIdentity<ApplicationUser, IdentityRole>().AddEntityFrameworkStores<IdentityDbContext<ApplicationUser>>();
// Answering 403 rather than redirecting means a signed-in user who lacks a required role gets
// Forbidden.
builder.Services.ConfigureApplicationCookie(options => options.Events.OnRedirectToAccessDenied = context =>
{
    context.Response.StatusCode = StatusCodes.Status403Forbidden;
    return Task.CompletedTask;
});

var app = builder.Build();
var purchaseArea = new PurchaseAreaConfigure();
purchaseArea.Execute(app);

var lib = Path.Combine(app.Environment.ContentRootPath, "node_modules");
// node_modules is served at /lib only when the folder exists.
if (Directory.Exists(lib))
    app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(lib), RequestPath = "/lib" });
purchaseArea.UseStaticFiles(app);

app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();
purchaseArea.UseEndpoints(app);
app.MapDefaultControllerRoute();
app.Run();

public partial class Program { }
