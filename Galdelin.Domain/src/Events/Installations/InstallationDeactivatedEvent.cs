/*
 * Marks an installation as deactivated, carrying only the UniqueId that also names its
 * per-installation stream.
 */
namespace Galdelin.Domain.Events.Installations;
public class InstallationDeactivatedEvent : BaseEvent
{
    public InstallationDeactivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Installations}-{UniqueId}";
    public override string EventCategory => EventCategories.Installations;
}
