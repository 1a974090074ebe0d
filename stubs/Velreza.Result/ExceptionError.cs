// Stand-in for the Velreza.Result package.
namespace Velreza.Result.Errors;

public sealed record ExceptionError(Exception Exception);
