/*
 * Request, answered with a bool, that records the immobilizer state requested for a device
 * (IsActivated); it has the same shape and update-device queues as the reported-status command.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Enums;
using MediatR;

namespace Galdelin.Domain.Commands.Devices;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.UpdateDeviceCommandQueueNames.CoreService)]
[Queue(QueueConsts.UpdateDeviceCommandQueueNames.NotificationService)]
[Queue(QueueConsts.UpdateDeviceCommandQueueNames.TransportService)]
[Queue(QueueConsts.UpdateDeviceCommandQueueNames.BillingService)]
public class UpdateDeviceImmobilizerRequestedStatusCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
    public bool IsActivated { get; set; }
        
    public UpdateDeviceImmobilizerRequestedStatusCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// MessageId equals UniqueId, so a requested and a reported status for one device carry the
    /// same MessageId and routing key.
    /// </summary>
    public override string MessageId => UniqueId.ToString();
    public override string RoutingKey => UniqueId.ToString();
}
