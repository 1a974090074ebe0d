/*
 * Contract for scanning a root path, reporting found repositories through progress and returning a
 * result.
 */
using Velreza.Gitnautica.RepositoriesList.Domain;

namespace Velreza.Gitnautica.RepositoriesList.Application;

public interface IAddRepositoryRoot
{
    Task<Result.Result> ExecuteAsync(string rootPath, IProgress<RepositoryItem> progress, CancellationToken cancellationToken = default);
}
