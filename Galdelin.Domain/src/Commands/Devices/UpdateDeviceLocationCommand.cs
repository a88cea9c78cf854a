/*
 * Request, answered with a bool, that wraps an object location event for a device and takes its
 * UniqueId from that event; it is tagged for the core service and six production listeners
 * (migration, transport, notification, alarm, mail, SMS).
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Events.Objects;
using MediatR;

namespace Galdelin.Domain.Commands.Devices;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.UpdateDeviceLocationCommandQueueNames.CoreService)]
[Queue(QueueConsts.UpdateDeviceLocationCommandQueueNames.Production.MigrationListener)]
[Queue(QueueConsts.UpdateDeviceLocationCommandQueueNames.Production.TransportListener)]
[Queue(QueueConsts.UpdateDeviceLocationCommandQueueNames.Production.NotificationListener)]
[Queue(QueueConsts.UpdateDeviceLocationCommandQueueNames.Production.AlarmListener)]
[Queue(QueueConsts.UpdateDeviceLocationCommandQueueNames.Production.MailListener)]
[Queue(QueueConsts.UpdateDeviceLocationCommandQueueNames.Production.SmsListener)]
public class UpdateDeviceLocationCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    /// <summary>
    /// This constructor leaves the issuer empty and Info unset, and UniqueId keeps its default
    /// until assigned.
    /// </summary>
    public UpdateDeviceLocationCommand() : base(string.Empty)
    {
    }

    /// <summary>
    /// info must not be null: the author is read with a null check, but UniqueId is then read from
    /// info directly.
    /// </summary>
    public UpdateDeviceLocationCommand(ObjectLocationReportedEvent info) : base(info?.Author)
    {
        Info = info;
        UniqueId = info.UniqueId;
    }

    public ObjectLocationReportedEvent Info { get; set; }
    public Guid UniqueId { get; set; }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
