/*
 * MediatR request, answered with a bool, that describes one alarm for a device and object. It
 * carries the alarm type, status, location, owner, geozone, ignition state and an optional delay.
 * RoutingKey is the DeviceId.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;
using MediatR;

namespace Galdelin.Domain.Commands.AlarmDesk;

public class RaiseAlarmCommand : BaseCommand, IRequest<bool>
{
    public Guid DeviceId { get; set; }
    public Guid ObjectId { get; set; }
    public Guid AlarmType { get; set; }
    public bool HasScmService { get; set; }
    public LocationInfo Location { get; set; }
    public bool HasImmobilizer { get; set; }
    public EAlarmStatus Status { get; set; }
    public Guid UniqueId { get; set; }
    public DateTime? Created { get; set; }
    public Guid? AlarmOwnerUniqueId { get; set; }
    public long? AlarmOwnerId { get; set; }
    public long? GeozoneId { get; set; }
    public bool AwayModeEnabled { get; set; }
    public TimeSpan? DelayedFor { get; set; }
    /// <summary>
    /// Starts as Unknown unless the sender sets it.
    /// </summary>
    public EIgnitionStatus IgnitionStatus { get; set; } = EIgnitionStatus.Unknown;
    public RaiseAlarmCommand(string issuedBy) : base(issuedBy) { }

    /// <summary>
    /// Built only from DeviceId and AlarmType, as "{device}_{type}", so raising the same alarm type
    /// twice for one device gives the same MessageId.
    /// </summary>
    public override string MessageId => $"{DeviceId}_{AlarmType}";
    public override string RoutingKey => DeviceId.ToString();
}
