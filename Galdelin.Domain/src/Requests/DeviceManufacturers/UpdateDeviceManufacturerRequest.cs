/*
 * Carries a new manufacturer name and the UniqueId of the manufacturer to change.
 */
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.DeviceManufacturers;

public class UpdateDeviceManufacturerRequest : BaseUpdateRequest, IHasUniqueId
{
    public string? ManufacturerName { get; set; }
    public Guid UniqueId { get; set; }
}
