// Stand-in for the host's area configuration library, written from the Purchase area's calls.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Sellerix.AreasConfiguration.Web.Startup;

public interface IAreaConfigureServices
{
    void ConfigureServices(IServiceCollection services, IConfiguration configuration, string environmentName);
}
