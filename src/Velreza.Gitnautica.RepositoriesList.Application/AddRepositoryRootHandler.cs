/*
 * Checks a root path, then passes each repository the discovery service finds under it to the
 * caller's progress sink as it arrives. Exceptions are turned into a returned result rather than
 * thrown.
 */
using Velreza.Gitnautica.RepositoriesList.Domain;
using Velreza.Result;
using Velreza.Result.Errors;

namespace Velreza.Gitnautica.RepositoriesList.Application;

public sealed class AddRepositoryRootHandler : IAddRepositoryRoot
{
    private readonly IGitRepositoryDiscovery _discovery;

    public AddRepositoryRootHandler(IGitRepositoryDiscovery discovery)
    {
        _discovery = discovery;
    }

    public async Task<Result.Result> ExecuteAsync(
        string rootPath,
        IProgress<RepositoryItem> progress,
        CancellationToken cancellationToken = default)
    {
        // A blank or whitespace-only path stops here with a validation error keyed "rootPath", and
        // discovery is never started.
        if (string.IsNullOrWhiteSpace(rootPath))
        {
            return Result.Result.ValidationError(new Dictionary<string, string[]>
            {
                ["rootPath"] = ["Root path is required."]
            });
        }

        try
        {
            await foreach (var item in _discovery.DiscoverAsync(rootPath, cancellationToken))
            {
                progress.Report(item);
            }

            return Result.Result.Success();
        }
        catch (OperationCanceledException)
        {
            // Cancellation returns success, and items already reported stay with the caller.
            return Result.Result.Success();
        }
        catch (Exception ex)
        {
            return Result.Result.Error(new ExceptionError(ex));
        }
    }
}
