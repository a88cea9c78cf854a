/*
 * Input for creating a device type: a required name, plus an optional manufacturer (by id or by
 * name), connectivity, CAN support, linked field ids, and a price with its currency.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.DeviceTypes;

public class CreateDeviceTypeRequest : BaseRequest
{
    public string Name { get; set; } = default!;
    public Guid? DeviceManufacturerId { get; set; }
    public EConnectivity? Connectivity { get; set; }
    public bool? SupportsCAN { get; set; }
    public string? DeviceManufacturerName { get; set; } = default!;
    public IList<Guid>? Fields { get; set; } = default!;
    public ECurrency? Currency { get; set; }
    public double? Price { get; set; }
}
