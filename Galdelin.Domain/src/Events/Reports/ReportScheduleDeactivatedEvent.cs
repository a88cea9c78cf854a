/*
 * Marks a report schedule as deactivated; the stream id joins the Accounts category value and
 * UniqueId with a hyphen.
 */
namespace Galdelin.Domain.Events.Reports;
public class ReportScheduleDeactivatedEvent : BaseEvent, IHasUniqueId
{
    public ReportScheduleDeactivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Accounts}-{UniqueId}";
    public override string EventCategory => EventCategories.Accounts;
}
