/*
 * Contract for a value that holds validation rules, resulting error messages and a validity flag.
 */
using System.ComponentModel;

namespace Galdelin.NewProofing.Helpers.Validators;

public interface IValidatable<T> : INotifyPropertyChanged
{
    List<IValidationRule<T>> Validations { get; }

    List<string> Errors { get; set; }

    bool Validate();

    bool IsValid { get; set; }
}
