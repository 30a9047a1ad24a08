// Stand-in for the host's authorization library, written from the Purchase area's calls.
using Microsoft.AspNetCore.Identity;

namespace Sellerix.Authorization.Web.DAL.Models.Core;

public class ApplicationUser : IdentityUser
{
}
