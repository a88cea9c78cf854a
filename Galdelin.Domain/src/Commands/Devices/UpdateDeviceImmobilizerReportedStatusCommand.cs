/*
 * Request, answered with a bool, that records the immobilizer state a device reported
 * (IsActivated) along with its id, serial number and type; it reuses the four update-device queue
 * names on the core primary exchange.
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
public class UpdateDeviceImmobilizerReportedStatusCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
    public bool IsActivated { get; set; }
        
    public UpdateDeviceImmobilizerReportedStatusCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// UniqueId is both the MessageId and the routing key, so every reported status for one device
    /// carries the same MessageId.
    /// </summary>
    public override string MessageId => UniqueId.ToString();
    public override string RoutingKey => UniqueId.ToString();
}
