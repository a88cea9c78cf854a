using CommunityToolkit.Mvvm.ComponentModel;

namespace Galdelin.NewProofing.Helpers.Validators;

/// <summary>
/// A value with its rules: <see cref="Validate"/> checks every rule and keeps the messages of the
/// ones that fail.
/// </summary>
public partial class ValidatableObject<T> : ObservableObject, IValidatable<T>
{
    [ObservableProperty] private T _value;
    [ObservableProperty] private bool _isValid = true;
    [ObservableProperty] private List<string> _errors = new();

    public List<IValidationRule<T>> Validations { get; } = new();

    public bool Validate()
    {
        Errors = Validations.Where(rule => !rule.Check(Value)).Select(rule => rule.ValidationMessage).ToList();
        IsValid = Errors.Count == 0;
        return IsValid;
    }
}
