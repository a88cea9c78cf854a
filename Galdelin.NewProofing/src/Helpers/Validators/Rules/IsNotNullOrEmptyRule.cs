namespace Galdelin.NewProofing.Helpers.Validators.Rules;

/// <summary>
/// Fails on null and, for text, on empty or white space.
/// </summary>
public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
{
    public string ValidationMessage { get; set; }

    public bool Check(T value) => value is string text ? !string.IsNullOrWhiteSpace(text) : value is not null;
}
