/*
 * Records the creation of a report history entry; its stream uses the Accounts category prefix
 * followed by UniqueId.
 */
namespace Galdelin.Domain.Events.Reports;
public class ReportHistoryCreatedEvent : BaseEvent, IHasUniqueId
{
    public ReportHistoryCreatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Accounts}-{UniqueId}";
    public override string EventCategory => EventCategories.Accounts;
}
