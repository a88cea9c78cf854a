/*
 * MediatR request, answered with a bool, that names the subscription, device and account to
 * activate in CRM. It is routed by DeviceId, and MessageId is a fresh GUID per read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.CRM.OrderDetailsTrackedObject;

public class ActivateOrderDetailsSubscriptionCrmCommand : BaseCommand, IRequest<bool>
{
    public Guid SubscriptionId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid AccountId { get; set; }

    public ActivateOrderDetailsSubscriptionCrmCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => DeviceId.ToString();
}
