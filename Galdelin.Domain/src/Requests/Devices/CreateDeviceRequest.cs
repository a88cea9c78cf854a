/*
 * Input for creating a device: a required name and serial number, with optional type, object,
 * profile and caller-supplied unique id.
 */
namespace Galdelin.Domain.Requests.Devices;

public class CreateDeviceRequest : BaseRequest
{
    public string Name { get; set; } = default!;
    public string SerialNumber { get; set; } = default!;
    public Guid? DeviceTypeId { get; set; } = default!;
    public Guid? ObjectId { get; set; }
    public Guid? DeviceProfileId { get; set; }
    public Guid? UniqueId { get; set; }
}
