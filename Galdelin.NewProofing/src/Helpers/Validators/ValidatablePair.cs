using CommunityToolkit.Mvvm.ComponentModel;

namespace Galdelin.NewProofing.Helpers.Validators;

/// <summary>
/// Two validatable values checked together, e.g. a value and its confirmation.
/// </summary>
public partial class ValidatablePair<T> : ObservableObject
{
    [ObservableProperty] private bool _isValid = true;

    public ValidatableObject<T> Item1 { get; set; } = new();

    public ValidatableObject<T> Item2 { get; set; } = new();

    public bool Validate()
    {
        var item1IsValid = Item1.Validate();
        var item2IsValid = Item2.Validate();
        IsValid = item1IsValid && item2IsValid;
        return IsValid;
    }
}
