/*
 * Unlinks a device module from a device type; the stream name is built from DeviceModuleUniqueId,
 * so it matches the stream of the assignment event.
 */
namespace Galdelin.Domain.Events.DeviceTypes.Modules;

public class DeviceModuleRemovedFromDeviceTypeEvent : BaseEvent
{
    public override string StreamId => $"devicetypes-{DeviceModuleUniqueId}";
    public override string EventCategory => "devicetypes";

    /// <summary>
    /// This leaves both ids at their defaults, for filling through the setters.
    /// </summary>
    public DeviceModuleRemovedFromDeviceTypeEvent()
    {
    }
    
    public DeviceModuleRemovedFromDeviceTypeEvent(Guid deviceModuleUniqueId, Guid deviceTypeUniqueId)
    {
        DeviceModuleUniqueId = deviceModuleUniqueId;
        DeviceTypeUniqueId = deviceTypeUniqueId;
    }
    
    public Guid DeviceModuleUniqueId { get; set; }
    public Guid DeviceTypeUniqueId { get; set; }
}
