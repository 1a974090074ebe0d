/*
 * Tests the handler against a real temporary directory tree, with .git folders at depths one and
 * two. It checks that both parent folders are reported with no failure, and that a blank root
 * gives a failure.
 */
using Velreza.Gitnautica.RepositoriesList.Domain;

namespace Velreza.Gitnautica.RepositoriesList.Application.Tests;

[TestClass]
public sealed class AddRepositoryRootHandlerTests : IProgress<RepositoryItem>
{
    private readonly List<string> _reported = [];

    /// <summary>
    /// Keeping only the last path segment makes the expected names independent of the temporary
    /// root's location.
    /// </summary>
    public void Report(RepositoryItem value) => _reported.Add(Path.GetFileName(value.Path));

    [TestMethod]
    public async Task ExecuteAsyncReportsEachRepositoryUnderRoot()
    {
        var root = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(root, "a", ".git"));
        Directory.CreateDirectory(Path.Combine(root, "b", "c", ".git"));
        var handler = new AddRepositoryRootHandler(new GitRepositoryDiscovery());

        var result = await handler.ExecuteAsync(root, this);

        Assert.IsNull(result.Failure);
        // Order is not compared, because directory enumeration order is not fixed.
        CollectionAssert.AreEquivalent(new[] { "a", "c" }, _reported);
        Assert.IsNotNull((await handler.ExecuteAsync(" ", this)).Failure);
    }
}
