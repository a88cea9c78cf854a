/*
 * Records that one device type was deactivated, on the stream named after its UniqueId.
 */
namespace Galdelin.Domain.Events.DeviceTypes;

using MediatR;

public class DeviceTypeDeactivatedEvent : BaseEvent
{
    public override string StreamId => $"devicetypes-{UniqueId}";
    public override string EventCategory => "devicetypes";
    public Guid UniqueId { get; set; }
}
