/*
 * Request, answered with a bool, that ends a device's subscription under an account, with separate
 * end dates for device access and invoicing.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Subscriptions;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.CancelDeviceSubscriptionCommandQueueNames.CoreService)]
public class CancelDeviceSubscriptionCommand : BaseCommand, IRequest<bool>
{
    public CancelDeviceSubscriptionCommand(string issuedBy) : base(issuedBy)
    {
    }

    public Guid AccountId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid SubscriptionId { get; set; }
    public DateTime DeviceAccessEndDate { get; set; }
    public DateTime InvoicingEndDate { get; set; }
        
    /// <summary>
    /// This uses the same device-hyphen-subscription form as AddSubscriptionToDeviceCommand, so a
    /// cancel and an add for one pair carry identical MessageIds.
    /// </summary>
    public override string MessageId => $"{DeviceId}-{SubscriptionId}";
    public override string RoutingKey => AccountId.ToString();
}
