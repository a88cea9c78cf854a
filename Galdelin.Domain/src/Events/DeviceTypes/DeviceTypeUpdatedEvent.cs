/*
 * Carries a device type's state after a change, with the same members as the creation event and
 * the same per-type stream, so readers can handle both with one shape.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.DeviceModules;
using Galdelin.Domain.Responses.DeviceProfiles;

namespace Galdelin.Domain.Events.DeviceTypes;

public class DeviceTypeUpdatedEvent : BaseEvent
{
    /// <summary>
    /// This is read on demand from UniqueId, so the creation, update, activation and deactivation
    /// events for one type land in one stream.
    /// </summary>
    public override string StreamId => $"devicetypes-{UniqueId}";
    public override string EventCategory => "devicetypes";

    /// <summary>
    /// These start empty, so an event built without profiles or modules holds empty lists, not
    /// null.
    /// </summary>
    public IList<BaseDeviceProfileResponse> DeviceProfiles { get; set; } = new List<BaseDeviceProfileResponse>();
    public IList<DeviceModuleResponse> DeviceModules { get; set; } = new List<DeviceModuleResponse>();

    public Guid UniqueId { get; set; }

    /// <example>Typhoon CV</example>
    public string? Name { get; set; }

    /// <example>48D34BD4-61AC-482C-B4F2-BE988EE6D752</example>
    public Guid? DeviceManufacturerId { get; set; }

    /// <example>6111241B-5DE1-4BB1-9EDD-F3BFE9F4585D</example>
    public Guid AccountId { get; set; }

    /// <example>GPRS</example>
    public EConnectivity? Connectivity { get; set; }
    
    /// <example>true</example>
    public bool? SupportsCAN { get; set; }
    
    /// <example>https://images.unsplash.com/photo-1514316454349-750a7fd3da3a?ixlib=rb-1.2.1&ixid=YOUR_APP_ID&auto=format&fit=crop&w=400&q=60</example>
    public string? ImageURL { get; set; }
    
    /// <example>Galdelin CV</example>
    public string? DeviceManufacturerName { get; set; }
    
    /// <example>NULL</example>
    public long? BoboProductId { get; set; }
}
