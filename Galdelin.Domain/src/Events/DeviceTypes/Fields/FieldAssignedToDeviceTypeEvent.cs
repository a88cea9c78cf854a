
/*
 * Links one field to a device type, on that device type's stream rather than on the field's
 * stream.
 */
namespace Galdelin.Domain.Events.DeviceTypes.Fields;

public class FieldAssignedToDeviceTypeEvent : BaseEvent
{
    public override string StreamId => $"devicetypes-{DeviceTypeId}";
    public override string EventCategory => "devicetypes";
    public Guid DeviceTypeId { get; set; }
    public Guid FieldId { get; set; }
}
