/*
 * Links a device profile to a device type; the stream name is built from DeviceProfileUniqueId, so
 * all events for one profile share a stream whatever the type.
 */
namespace Galdelin.Domain.Events.DeviceTypes.Profiles;

public class DeviceProfileAssignedToDeviceTypeEvent : BaseEvent
{
    public override string StreamId => $"devicetypes-{DeviceProfileUniqueId}";
    public override string EventCategory => "devicetypes";
    
    /// <summary>
    /// This leaves both ids at their defaults, for filling through the setters.
    /// </summary>
    public DeviceProfileAssignedToDeviceTypeEvent()
    {
    }
    
    public DeviceProfileAssignedToDeviceTypeEvent(Guid deviceProfileUniqueId, Guid deviceTypeUniqueId)
    {
        DeviceProfileUniqueId = deviceProfileUniqueId;
        DeviceTypeUniqueId = deviceTypeUniqueId;
    }

    public Guid DeviceProfileUniqueId { get; set; }
    
    public Guid DeviceTypeUniqueId { get; set; }
}
