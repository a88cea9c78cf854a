/*
 * Unlinks a field from a device type; it is also a MediatR request whose handler returns a bool.
 */
using MediatR;

namespace Galdelin.Domain.Events.DeviceTypes.Fields;

public class FieldRemovedFromDeviceTypeEvent : BaseEvent, IRequest<bool>
{
    public override string StreamId => $"devicetypes-{DeviceTypeId}";
    public override string EventCategory => "devicetypes";
    public Guid DeviceTypeId { get; set; }
    public Guid FieldId { get; set; }
}
