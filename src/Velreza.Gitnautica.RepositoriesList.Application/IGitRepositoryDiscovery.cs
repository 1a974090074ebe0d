/*
 * Contract that yields the repositories found under a root path as a cancellable async stream.
 */
using Velreza.Gitnautica.RepositoriesList.Domain;

namespace Velreza.Gitnautica.RepositoriesList.Application;

public interface IGitRepositoryDiscovery
{
    IAsyncEnumerable<RepositoryItem> DiscoverAsync(string rootPath, CancellationToken cancellationToken = default);
}
