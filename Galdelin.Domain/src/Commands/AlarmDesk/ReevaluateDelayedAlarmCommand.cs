/*
 * Wraps a RaiseAlarmCommand for one device. It is routed by DeviceId, and MessageId is a new GUID
 * on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.AlarmDesk;

public class ReevaluateDelayedAlarmCommand : BaseCommand, IRequest<bool>
{
    public Guid DeviceId { get; set; }
    public RaiseAlarmCommand AlarmInfo { get; set; }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => DeviceId.ToString();

    public ReevaluateDelayedAlarmCommand(string issuedBy) : base(issuedBy) { }
}
