/*
 * Records an update to a report schedule, in a stream made from the Accounts category prefix and
 * UniqueId.
 */
namespace Galdelin.Domain.Events.Reports;
public class ReportScheduleUpdatedEvent : BaseEvent, IHasUniqueId
{
    public ReportScheduleUpdatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Accounts}-{UniqueId}";
    public override string EventCategory => EventCategories.Accounts;
}
