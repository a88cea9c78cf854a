
/*
 * Records a theft report for an account and object, on the same Email-keyed stream as the
 * FietsGestolen registration.
 */
namespace Galdelin.Domain.Events.FietsGestolen;

public class FietsGestolenTheftReportedEvent : BaseEvent
{
    public override string StreamId => $"fietsgestolen-{Email}";
    public override string EventCategory => "fietsgestolen";
    
    public string? Email { get; set; }
    public Guid AccountId { get; set; }
    public Guid ObjectId { get; set; }
}
