/*
 * Runs a step with an untyped value, which System.Text.Json reads as a JsonElement.
 */
namespace Galdelin.Domain.Requests.Installations.Tests;

public class ExecuteStepRequest : BaseRequest
{
    public object? Value { get; set; }
}
