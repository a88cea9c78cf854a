/*
 * Describes an alarm to raise: optional device and object ids, alarm type, service and immobilizer
 * flags, location, status, ignition state and optional timestamps, count and owner ids.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.AlarmDesk;

public class RaiseAlarmRequest : BaseRequest
{
    public Guid? DeviceId { get; set; }

    public Guid? ObjectId { get; set; }

    public Guid AlarmType { get; set; }

    public bool HasScmService { get; set; }

    public LocationInfo? Location { get; set; } = null;

    public bool HasImmobilizer { get; set; }

    public EAlarmStatus Status { get; set; }

    /// <summary>
    /// Defaults to Unknown, while Status has no initializer and takes the enum's zero value when
    /// omitted.
    /// </summary>
    public EIgnitionStatus IgnitionStatus { get; set; } = EIgnitionStatus.Unknown;

    public string? ANumber { get; set; }
    public DateTime? Created { get; set; } = null;
    public DateTime? LastUpdated { get; set; } = null;
    public int? Count { get; set; } = null;

    public Guid? AlarmOwnerUniqueId { get; set; }
    public long? AlarmOwnerId { get; set; }
}
