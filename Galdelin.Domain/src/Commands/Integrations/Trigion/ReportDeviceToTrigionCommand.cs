/*
 * Request, answered with a bool, that reports a device and an alarm, with a Force flag, to an
 * integration; it is tagged for that integration's production queue.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using MediatR;

namespace Galdelin.Domain.Commands.Integrations.Trigion;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.ReportDeviceToTrigionCommandQueueNames.Production)]
public class ReportDeviceToTrigionCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public string SerialNumber { get; set; }
    public Guid UniqueId { get; set; }
    public Guid AlarmId { get; set; }
    public bool Force { get; set; }
        
    public ReportDeviceToTrigionCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// The alarm and device ids are joined with no separator, so one alarm on one device always
    /// yields the same MessageId.
    /// </summary>
    public override string MessageId => $"{AlarmId}{UniqueId}";
    public override string RoutingKey => UniqueId.ToString();
}
