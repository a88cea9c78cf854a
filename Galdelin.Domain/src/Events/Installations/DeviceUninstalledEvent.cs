/*
 * Records the removal of a device from an installation, including any device that replaced it and
 * whether subscriptions end at the uninstall date. It shares the per-installation stream with the
 * other installation events.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Installations;
public class DeviceUninstalledEvent : BaseEvent, IHasUniqueId
{
    public DeviceUninstalledEvent()
    {
    }
    
    public string? Name { get; set;}
    public EInstallationStatus Status { get; set; } = EInstallationStatus.COMPLETED;
    public Guid UniqueId { get; set; }
    public Guid UserId {get;set;}
    public Guid? AccountId { get; set; }
    public Guid? DeviceTypeId {get;set;}
    public Guid? DeviceId {get;set;}
    public Guid? ObjectTypeId { get; set; }
    public Guid? ServiceId {get;set;}
    public string? Comments { get; set; }
    public EInstallationType InstallationType { get; set; }
    public Guid? ReplacedWithDeviceId { get; set; }
    public Guid? ObjectId { get; set; }
    /// <summary>
    /// Nullable and null by default, so a missing value stays distinct from an explicit false.
    /// </summary>
    public bool? TerminateSubscriptionsAtUninstallDate { get; set; } = default;
    public override string StreamId => $"{EventCategories.Installations}-{UniqueId}";
    public override string EventCategory => EventCategories.Installations;
}
