/*
 * MediatR request, answered with a bool, that moves an order-details tracked object, given by its
 * integer Id, to another account. The target account is given both by CustomerBOBOID and
 * AccountUniqueId. It is routed by UniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.OrderDetailsTrackedObject;

public class MoveOrderDetailsTrackedObjectCrmCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public int Id { get; set; }
    public int CustomerBOBOID { get; set; }
    public Guid AccountUniqueId { get; set; }

    public MoveOrderDetailsTrackedObjectCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
