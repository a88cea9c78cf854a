/*
 * Success counterpart of the failed-move event. It has the same "objects-{UniqueId}" stream and
 * fields minus Error, so both outcomes for one object share a stream.
 */
namespace Galdelin.Domain.Events.CRM.OrderDetailsTrackedObject;

using Galdelin.Domain.Traits;

public class MoveOrderDetailsTrackedObjectSuccessEvent : BaseEvent, IHideFromSignalR
{
    public override string StreamId =>
        $"objects-{UniqueId}";
    public override string EventCategory => "objects";
    public Guid UniqueId { get; set; }
    public int Id { get; set; }
    public int CustomerBOBOID { get; set; }
    public Guid AccountUniqueId { get; set; }
}
