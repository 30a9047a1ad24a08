// Stand-in for the host's area configuration library, written from the Purchase area's calls.
using Microsoft.AspNetCore.Builder;

namespace Sellerix.AreasConfiguration.Web.Startup;

public interface IAreaConfigure
{
    void UseStaticFiles(IApplicationBuilder app);
    void UseEndpoints(IApplicationBuilder app);
    void Execute(IApplicationBuilder app);
}
