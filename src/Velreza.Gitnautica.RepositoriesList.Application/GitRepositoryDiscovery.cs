/*
 * Finds Git repositories under a root by recursively enumerating directories named .git and lazily
 * yielding each match's parent directory as a repository item, checking for cancellation before
 * each one.
 */
using System.Runtime.CompilerServices;
using Velreza.Gitnautica.RepositoriesList.Domain;

namespace Velreza.Gitnautica.RepositoriesList.Application;

public sealed class GitRepositoryDiscovery : IGitRepositoryDiscovery
{
    public async IAsyncEnumerable<RepositoryItem> DiscoverAsync(
        string rootPath,
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        Directory.GetFiles(rootPath);
        // Clearing AttributesToSkip lets hidden and system directories match, which the default
        // options would skip.
        foreach (var gitFolder in Directory.EnumerateDirectories(rootPath, ".git", new EnumerationOptions { RecurseSubdirectories = true, AttributesToSkip = 0 }))
        {
            cancellationToken.ThrowIfCancellationRequested();
            yield return new RepositoryItem(Path.GetDirectoryName(gitFolder));
        }
    }
}
