/*
 * Request, answered with a bool, that wraps an object location event and takes its UniqueId from
 * that event; it is tagged for the core service and six production listeners (mail, transport,
 * notification, alarm, migration, SMS).
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Events.Objects;
using MediatR;

namespace Galdelin.Domain.Commands.Objects;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.UpdateObjectLocationCommandQueueNames.CoreService)]
[Queue(QueueConsts.UpdateObjectLocationCommandQueueNames.Production.MailListener)]
[Queue(QueueConsts.UpdateObjectLocationCommandQueueNames.Production.TransportListener)]
[Queue(QueueConsts.UpdateObjectLocationCommandQueueNames.Production.NotificationListener)]
[Queue(QueueConsts.UpdateObjectLocationCommandQueueNames.Production.AlarmListener)]
[Queue(QueueConsts.UpdateObjectLocationCommandQueueNames.Production.MigrationListener)]
[Queue(QueueConsts.UpdateObjectLocationCommandQueueNames.Production.SmsListener)]
public class UpdateObjectLocationCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    /// <summary>
    /// This constructor leaves the issuer empty and Info unset, and UniqueId keeps its default
    /// until assigned.
    /// </summary>
    public UpdateObjectLocationCommand() : base(string.Empty)
    {
    }

    /// <summary>
    /// info must not be null: the author is read with a null check, but UniqueId is then read from
    /// info directly.
    /// </summary>
    public UpdateObjectLocationCommand(ObjectLocationReportedEvent info) : base(info?.Author)
    {
        Info = info;
        UniqueId = info.UniqueId;
    }

    public ObjectLocationReportedEvent Info { get; set; }
    public Guid UniqueId { get; set; }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
