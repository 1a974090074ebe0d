// Stand-in for the Velreza.Result package.
using Velreza.Result.Errors;

namespace Velreza.Result;

public sealed record Result(object Failure)
{
    public static Result Success() => new(Failure: null);

    public static Result Error(ExceptionError error) => new(error);

    public static Result ValidationError(Dictionary<string, string[]> errors) => new(errors);
}
