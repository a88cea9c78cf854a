/*
 * Lists the step categories, with explicit values spaced by a hundred.
 */
namespace Galdelin.Domain.Enums.Modules.Steps;

public enum EStepType
{
    None = 0,
    Check = 100,
    Configure = 200,
    Input = 300,
    Command = 400
}
