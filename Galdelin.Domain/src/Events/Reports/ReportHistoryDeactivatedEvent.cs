/*
 * Marks a report history entry as deactivated, in a stream made from the Accounts category prefix
 * and UniqueId.
 */
namespace Galdelin.Domain.Events.Reports;
public class ReportHistoryDeactivatedEvent : BaseEvent, IHasUniqueId
{
    public ReportHistoryDeactivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Accounts}-{UniqueId}";
    public override string EventCategory => EventCategories.Accounts;
}
