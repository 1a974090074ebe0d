/*
 * Runs the add-root handler on the first command-line argument, printing each repository path as
 * it is reported, then printing the returned result.
 */
#:project ../src/Velreza.Gitnautica.RepositoriesList.Application
using Velreza.Gitnautica.RepositoriesList.Application;
using Velreza.Gitnautica.RepositoriesList.Domain;

var handler = new AddRepositoryRootHandler(new GitRepositoryDiscovery());
Console.WriteLine(await handler.ExecuteAsync(args.FirstOrDefault(), new ConsoleProgress()));

sealed class ConsoleProgress : IProgress<RepositoryItem>
{
    public void Report(RepositoryItem value) => Console.WriteLine(value.Path);
}
