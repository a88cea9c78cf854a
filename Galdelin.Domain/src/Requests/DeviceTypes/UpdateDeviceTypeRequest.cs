/*
 * Input for updating a device type, with the creation settings plus an image URL; UniqueId names
 * the target, and System.Text.Json ignores the numeric Id inherited from the base.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Id;

namespace Galdelin.Domain.Requests.DeviceTypes;

public class UpdateDeviceTypeRequest : BaseUpdateRequest, IHasUniqueId
{
    public string Name { get; set; } = default!;
    public Guid? DeviceManufacturerId { get; set; }
    public EConnectivity? Connectivity { get; set; }
    public bool? SupportsCAN { get; set; }
    public string? ImageURL { get; set; }
    public Guid UniqueId { get; set; }
    public string? DeviceManufacturerName { get; set; } = default!;
    public IList<Guid>? Fields { get; set; } = default!;
    public ECurrency? Currency { get; set; }
    public double? Price { get; set; }
}
