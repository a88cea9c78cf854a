/*
 * Records the creation of a report schedule, in a stream made from the Accounts category prefix
 * and UniqueId.
 */
namespace Galdelin.Domain.Events.Reports;
public class ReportScheduleCreatedEvent : BaseEvent, IHasUniqueId
{
    public ReportScheduleCreatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Accounts}-{UniqueId}";
    public override string EventCategory => EventCategories.Accounts;
}
