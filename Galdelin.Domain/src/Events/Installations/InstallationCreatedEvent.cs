/*
 * Records a new installation, optionally tied to a previous installation and device, in the
 * per-installation stream.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Installations;
public class InstallationCreatedEvent : BaseEvent, IHasUniqueId
{
    public InstallationCreatedEvent()
    {
    }
    
    public string? Name { get; set; } = default!;
    /// <summary>
    /// Starts as Guid.Empty; the stream id is built from whatever value is set before the event is
    /// written.
    /// </summary>
    public Guid UniqueId { get; set; } = Guid.Empty!;
    public Guid UserId {get;set;}
    public EInstallationType InstallationType { get; set; }
    public Guid? PreviousDeviceId { get; set; }
    public Guid? PreviousInstallationId { get; set; }
    public override string StreamId => $"{EventCategories.Installations}-{UniqueId}";
    public override string EventCategory => EventCategories.Installations;
}
