
/*
 * Carries a device module's Guid identity, its name, and whether it is required, on top of
 * BaseResponse.
 */
namespace Galdelin.Domain.Responses.DeviceModules;

public class DeviceModuleResponse : BaseResponse
{
    public DeviceModuleResponse()
    {
    }

    public Guid UniqueId { get; set; }
    public string ModuleName { get; set; }
    public bool IsRequired { get; set; }
}
