/*
 * Describes a device installation that links a user, account, device, object, service and any
 * previous device or object. Events are grouped per installation through UniqueId, in the
 * installations category.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Installations;
public class DeviceInstalledEvent : BaseEvent, IHasUniqueId
{
    public DeviceInstalledEvent()
    {
    }
    
    public string? Name { get; set; }
    /// <summary>
    /// Starts as COMPLETED, so an event built without setting Status reports a finished
    /// installation.
    /// </summary>
    public EInstallationStatus Status { get; set; } = EInstallationStatus.COMPLETED;
    public Guid UniqueId { get; set; }
    public Guid UserId { get; set; }
    public Guid? AccountId { get; set; }
    public Guid? DeviceTypeId { get; set; }
    public Guid? DeviceId { get; set; }
    public Guid? ObjectTypeId { get; set; }
    public Guid? ObjectId { get; set; }
    public Guid? ServiceId { get; set; }
    public string? Comments { get; set; }
    public EInstallationType InstallationType { get; set; }
    public Guid? PreviousDeviceId { get; set; }
    public Guid? PreviousObjectId { get; set; }
    public bool IsDealerFlow { get; set; }
    public string? ANumber { get; set; }
    public string? SerialNumber { get; set; }
    public long? WhiteLabelId { get; set; }
    /// <summary>
    /// With UniqueId g, the stream id is the Installations category value, a hyphen, then g.
    /// </summary>
    public override string StreamId => $"{EventCategories.Installations}-{UniqueId}";
    public override string EventCategory => EventCategories.Installations;
}
