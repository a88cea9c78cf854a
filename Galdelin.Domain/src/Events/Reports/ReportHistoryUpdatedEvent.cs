/*
 * Records an update to a report history entry, in a stream made from the Accounts category prefix
 * and UniqueId.
 */
namespace Galdelin.Domain.Events.Reports;
public class ReportHistoryUpdatedEvent : BaseEvent, IHasUniqueId
{
    public ReportHistoryUpdatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Accounts}-{UniqueId}";
    public override string EventCategory => EventCategories.Accounts;
}
