/*
 * Records the recertification of an installed device. It carries the same installation, device and
 * object references as an install, without the previous-object, dealer, number and white-label
 * data, and uses the per-installation stream.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Installations;
public class DeviceRecertificationEvent : BaseEvent, IHasUniqueId
{
    public DeviceRecertificationEvent()
    {
    }
    
    public string? Name { get; set;}
    /// <summary>
    /// Stays COMPLETED unless the publisher sets another status.
    /// </summary>
    public EInstallationStatus Status { get; set; } = EInstallationStatus.COMPLETED;
    public Guid UniqueId { get; set; }
    public Guid UserId {get;set;}
    public Guid? AccountId { get; set; }
    public Guid? DeviceTypeId {get;set;}
    public Guid? DeviceId {get;set;}
    public Guid? ObjectTypeId { get; set; }
    public Guid? ObjectId { get; set; }
    public Guid? ServiceId {get;set;}
    public string? Comments { get; set; }
    public EInstallationType InstallationType { get; set; }
    public Guid? PreviousDeviceId { get; set; }
    public override string StreamId => $"{EventCategories.Installations}-{UniqueId}";
    public override string EventCategory => EventCategories.Installations;
}
