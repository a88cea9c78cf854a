/*
 * Unlinks a device profile from a device type; the stream name is built from
 * DeviceProfileUniqueId, so it matches the stream of the assignment event.
 */
namespace Galdelin.Domain.Events.DeviceTypes.Profiles;

public class DeviceProfileRemovedFromDeviceTypeEvent : BaseEvent
{
    public override string StreamId => $"devicetypes-{DeviceProfileUniqueId}";
    public override string EventCategory => "devicetypes";
    
    /// <summary>
    /// This leaves both ids at their defaults, for filling through the setters.
    /// </summary>
    public DeviceProfileRemovedFromDeviceTypeEvent()
    {
    }
    
    public DeviceProfileRemovedFromDeviceTypeEvent(Guid deviceProfileUniqueId, Guid deviceTypeUniqueId)
    {
        DeviceProfileUniqueId = deviceProfileUniqueId;
        DeviceTypeUniqueId = deviceTypeUniqueId;
    }
    
    public Guid DeviceProfileUniqueId { get; set; }
    
    public Guid DeviceTypeUniqueId { get; set; }
}
