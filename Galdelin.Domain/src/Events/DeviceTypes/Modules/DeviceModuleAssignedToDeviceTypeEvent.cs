/*
 * Links a device module to a device type; the stream name is built from DeviceModuleUniqueId, so
 * events for one module share a stream whatever the type.
 */
namespace Galdelin.Domain.Events.DeviceTypes.Modules;

public class DeviceModuleAssignedToDeviceTypeEvent : BaseEvent
{
    public override string StreamId => $"devicetypes-{DeviceModuleUniqueId}";
    public override string EventCategory => "devicetypes";
    
    /// <summary>
    /// This leaves both ids at their defaults, for filling through the setters.
    /// </summary>
    public DeviceModuleAssignedToDeviceTypeEvent()
    {
    }
    
    public DeviceModuleAssignedToDeviceTypeEvent(Guid deviceModuleUniqueId, Guid deviceTypeUniqueId)
    {
        DeviceModuleUniqueId = deviceModuleUniqueId;
        DeviceTypeUniqueId = deviceTypeUniqueId;
    }

    public Guid DeviceModuleUniqueId { get; set; }
    public Guid DeviceTypeUniqueId { get; set; }
}
