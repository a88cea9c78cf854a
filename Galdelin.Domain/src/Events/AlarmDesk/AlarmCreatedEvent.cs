/*
 * Captures a newly raised alarm: the object, device, alarm type and owner it concerns, the
 * location, service and immobilizer flags, the status, an optional geozone, and display names for
 * the type, object and owner. It carries the IAdminGlobalEvent trait and is appended to the alarms
 * stream named after UniqueId.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.AlarmDesk;

public class AlarmCreatedEvent : BaseEvent, IAdminGlobalEvent
{
    public AlarmCreatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid ObjectId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid AlarmTypeId { get; set; }
    public Guid AlarmOwnerId { get; set; }
    public bool HasScmService { get; set; }
    public LocationInfo Location { get; set; }
    public bool HasImmobilizer { get; set; }
    public EAlarmStatus Status { get; set; }
    /// <summary>
    /// Starts as Unknown, so a producer that never sets it still writes a defined value.
    /// </summary>
    public EIgnitionStatus IgnitionStatus { get; set; } = EIgnitionStatus.Unknown;
    public long? GeozoneId { get; set; }
    public bool AwayModeEnabled { get; set; }
    public string AlarmTypeName { get; set; }
    public string ObjectName { get; set; }
    public string AlarmOwnerName { get; set; }
    
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
