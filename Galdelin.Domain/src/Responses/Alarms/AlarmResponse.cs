/*
 * A full alarm record with type, owner, location, the object and device concerned, lock state,
 * service flags, battery status and ignition status.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.Accounts.Users;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Alarms;

public class AlarmResponse : BaseResponse, IHasUniqueId
{
    public Guid UniqueId { get; set; }

    /// <summary>
    ///     Unique identifier that can be found on the object
    /// </summary>
    public string ANumber { get; set; }

    public SimplifiedAlarmTypeResponse AlarmType { get; set; }
    public Guid AlarmOwnerId { get; set; }
    public LocationResponse Location { get; set; }
    public bool HasScmService { get; set; }
    public bool HasImmobilizer { get; set; }
    /// <summary>
    /// IsLocked and LockedBy are set independently; LockedBy is nullable, so a locked alarm can
    /// arrive without a locking user.
    /// </summary>
    public bool IsLocked { get; set; }
    public SimplifiedUserResponse? LockedBy { get; set; }
    public ObjectResponse Object { get; set; }
    public SimplifiedDeviceResponse Device { get; set; }
    public string? LastBatteryStatus { get; set; }
    public bool? AwayModeEnabled { get; set; }
    public Guid? GeozoneId { get; set; }
    /// <summary>
    /// Defaults to EIgnitionStatus.Unknown when not set.
    /// </summary>
    public EIgnitionStatus IgnitionStatus { get; set; } = EIgnitionStatus.Unknown;
}
