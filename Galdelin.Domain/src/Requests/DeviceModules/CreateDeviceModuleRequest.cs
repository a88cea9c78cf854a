/*
 * Carries a module name and whether the module is required.
 */
namespace Galdelin.Domain.Requests.DeviceModules;

public class CreateDeviceModuleRequest : BaseRequest
{
    public string? ModuleName { get; set; }
    public bool IsRequired { get; set; }
}
