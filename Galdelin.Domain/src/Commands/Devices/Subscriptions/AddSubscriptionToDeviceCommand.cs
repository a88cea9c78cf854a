/*
 * Request, answered with a bool, that links a subscription to a device under an account, with
 * start date, starting user, currency, monthly value, a migration flag and activation-portal data;
 * it is tagged for the core service queue.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Devices.Subscriptions;
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Subscriptions;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.AddSubscriptionToDeviceCommandQueueNames.CoreService)]
public class AddSubscriptionToDeviceCommand : BaseCommand, IRequest<bool>
{
    public AddSubscriptionToDeviceCommand(string issuedBy) : base(issuedBy)
    {
    }

    public Guid AccountId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid SubscriptionId { get; set; }
    public DateTime StartDate { get; set; }
    public Guid StartUserId { get; set; }
    public ECurrency Currency { get; set; }
    public double ValuePerMonth { get; set; }
    public bool IsMigration { get; set; }
    public ActivationPortalRequestInfo ActivationInfo { get; set; }
        
    /// <summary>
    /// The device and subscription ids are joined by a hyphen, so one pair always gives the same
    /// MessageId; routing uses the account id.
    /// </summary>
    public override string MessageId => $"{DeviceId}-{SubscriptionId}";
    public override string RoutingKey => AccountId.ToString();
}
