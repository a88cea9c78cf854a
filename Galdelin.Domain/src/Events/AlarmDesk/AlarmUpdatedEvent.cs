/*
 * Carries an alarm's changed state: object, alarm type Guid, owner, location, service and
 * immobilizer flags, status, and lock and away-mode flags. It uses the same stream key as the
 * creation event, so for one UniqueId both events land in one per-alarm stream.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.AlarmDesk;

public class AlarmUpdatedEvent : BaseEvent, IAdminGlobalEvent
{
    public AlarmUpdatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid ObjectId { get; set; }
    public Guid AlarmType { get; set; }
    public Guid AlarmOwnerId { get; set; }
    public bool HasScmService { get; set; }
    public LocationInfo Location { get; set; }
    public bool HasImmobilizer { get; set; }
    public EAlarmStatus Status { get; set; }
    /// <summary>
    /// Defaults to Unknown when the producer does not set it.
    /// </summary>
    public EIgnitionStatus IgnitionStatus { get; set; } = EIgnitionStatus.Unknown;
    public bool IsLocked { get; set; }
    public bool AwayModeEnabled { get; set; }

    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
