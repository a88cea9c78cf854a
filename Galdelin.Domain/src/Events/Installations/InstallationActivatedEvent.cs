/*
 * Marks an installation as activated; only UniqueId is carried, and it also selects the
 * per-installation stream.
 */
namespace Galdelin.Domain.Events.Installations;
public class InstallationActivatedEvent : BaseEvent
{
    public InstallationActivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Installations}-{UniqueId}";
    public override string EventCategory => EventCategories.Installations;
}
