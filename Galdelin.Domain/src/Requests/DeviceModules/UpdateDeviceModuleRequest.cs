/*
 * Carries the module name, the required flag and the UniqueId of the module to change.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.DeviceModules;

public class UpdateDeviceModuleRequest : BaseUpdateRequest, IHasUniqueId
{
    public string? ModuleName { get; set; }
    public bool IsRequired { get; set; }
    public Guid UniqueId { get; set; }
}
