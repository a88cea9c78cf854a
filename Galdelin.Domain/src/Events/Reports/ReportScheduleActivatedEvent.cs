/*
 * Marks a report schedule as activated, in a stream made from the Accounts category prefix and
 * UniqueId.
 */
namespace Galdelin.Domain.Events.Reports;
public class ReportScheduleActivatedEvent : BaseEvent, IHasUniqueId
{
    public ReportScheduleActivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Accounts}-{UniqueId}";
    public override string EventCategory => EventCategories.Accounts;
}
