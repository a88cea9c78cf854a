/*
 * Records a failed move of an order-details tracked object. It goes to the per-object "objects"
 * stream, and the failure text is kept in Error.
 */
namespace Galdelin.Domain.Events.CRM.OrderDetailsTrackedObject;

using Galdelin.Domain.Traits;

public class MoveOrderDetailsTrackedObjectFailEvent : BaseEvent, IHideFromSignalR
{
    public override string StreamId =>
        $"objects-{UniqueId}";
    public override string EventCategory => "objects";
    public Guid UniqueId { get; set; }
    public int Id { get; set; }
    public int CustomerBOBOID { get; set; }
    public Guid AccountUniqueId { get; set; }
    public string Error { get; set; }
}
