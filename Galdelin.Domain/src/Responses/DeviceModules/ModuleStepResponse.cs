/*
 * Describes one installation step of a module: its position, input type, step type and subtype,
 * optional field link, value, check frequency, and the Guid of its module.
 */
using Galdelin.Domain.Enums.Modules.Steps;

namespace Galdelin.Domain.Responses.DeviceModules;

public class ModuleStepResponse
{
    public ModuleStepResponse()
    {
    }

    public long Id { get; set; }
    /// <summary>
    /// Order and StepNumber are separate ints, and neither is computed from the other.
    /// </summary>
    public int Order { get; set; }
    public Guid InstructionKey { get; set; }
    public int StepNumber { get; set; }
    public EInputType InputType { get; set; }
    public EStepType StepType { get; set; }
    public EStepSubType StepSubType { get; set; }
    public Guid? FieldId { get; set; }
    public string Value { get; set; }
    public bool ConfigurationStep { get; set; }
    public int? CheckFrequency { get; set; }
    public Guid ModuleId { get; set; }
}
