/*
 * Records a mileage correction for an object: the new mileage, the date it applies from, and a
 * double offset, together with the account id.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Objects;
public class ObjectCorrectionReportedEvent : BaseEvent, IAccountEvent
{
    public ObjectCorrectionReportedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public int NewMileage { get; set; }
    public DateTime CorrectionDate { get; set; }
    public double CorrectionOffset { get; set; }

    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
    public Guid AccountId {get;set;}
}
