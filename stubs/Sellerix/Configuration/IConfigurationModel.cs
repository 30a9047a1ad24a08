// Stand-in for the host's configuration library, written from the Purchase area's calls.
namespace Sellerix.Configuration;

public interface IConfigurationModel
{
    string SectionName { get; }
}
