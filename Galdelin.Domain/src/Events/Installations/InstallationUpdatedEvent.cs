/*
 * Carries the updated state of an installation, including its current step, status, and linked
 * device, object, service and account. It is written to the same per-installation stream as the
 * creation and activation events.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Installations;
public class InstallationUpdatedEvent : BaseEvent, IHasUniqueId
{
    public InstallationUpdatedEvent()
    {
    }
    
    public string? Name { get; set; }
    public Guid UniqueId { get; set; }
    public Guid UserId {get;set;}
    public Guid? AccountId {get;set;}
    public string? CurrentStep { get; set; }
    public Guid? DeviceTypeId { get; set; }
    public Guid? DeviceId { get; set; }
    public Guid? ObjectTypeId { get; set; }
    public Guid? ObjectId { get; set; }
    public Guid? ServiceId {get;set;}
    public string? Comments { get; set; }
    public EInstallationStatus Status { get; set; }
    public EInstallationType InstallationType { get; set; }
    public Guid? PreviousDeviceId { get; set; }
    /// <summary>
    /// Typed as a Guid here, whereas DeviceInstalledEvent stores WhiteLabelId as a long.
    /// </summary>
    public Guid? WhiteLabelId { get; set; }
    public override string StreamId => $"{EventCategories.Installations}-{UniqueId}";
    public override string EventCategory => EventCategories.Installations;
}
