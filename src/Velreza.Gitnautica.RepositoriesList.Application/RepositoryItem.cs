/*
 * An immutable value holding the directory path of one discovered repository.
 */
namespace Velreza.Gitnautica.RepositoriesList.Domain;

public sealed record RepositoryItem(string Path);
