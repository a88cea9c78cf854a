/*
 * Lists the step input kinds, grouped by hundreds, for example 100 and 101 for inputs and 200 for
 * Button.
 */
namespace Galdelin.Domain.Enums.Modules.Steps;

public enum EInputType
{
    None = 0,
    InputFloat = 100,
    InputString = 101,
    Button = 200
}
