using System.Text.RegularExpressions;

namespace Galdelin.NewProofing.Helpers.Validators.Rules;

/// <summary>
/// Passes a text of the form name@domain.tld.
/// </summary>
public class IsValidEmailRule<T> : IValidationRule<T>
{
    private static readonly Regex EmailPattern = new(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

    public string ValidationMessage { get; set; }

    public bool Check(T value) => value is string text && EmailPattern.IsMatch(text);
}
