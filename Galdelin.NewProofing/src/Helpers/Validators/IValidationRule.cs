/*
 * A single rule: Check tests a value, ValidationMessage holds its text.
 */
namespace Galdelin.NewProofing.Helpers.Validators;

public interface IValidationRule<T>
{
    string ValidationMessage { get; set; }
    bool Check(T value);
}
