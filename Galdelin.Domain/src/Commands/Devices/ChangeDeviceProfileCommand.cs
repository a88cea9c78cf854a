/*
 * Request, answered with a bool, to move the device UniqueId to profile ProfileId, tagged for the
 * core service queue on the core primary exchange.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using MediatR;

namespace Galdelin.Domain.Commands.Devices;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.ChangeDeviceProfileQueueNames.CoreService)]
public class ChangeDeviceProfileCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public Guid ProfileId { get; set; }

    public ChangeDeviceProfileCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// The two GUIDs are joined with no separator, so one device-profile pair always yields the
    /// same MessageId.
    /// </summary>
    public override string MessageId => $"{UniqueId}{ProfileId}";
    public override string RoutingKey => UniqueId.ToString();
}
