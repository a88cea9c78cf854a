/*
 * Request, answered with a bool, that activates one device by serial number with its activation
 * request data and installation id; UniqueId is nullable and may be absent.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Requests.Devices.Sylevex;
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Sylevex;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.ActivateSylevexSt2DeviceCommandQueueNames.CoreService)]
public class ActivateSylevexSt2DeviceCommand : BaseCommand, IRequest<bool>
{
    public Guid? UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public ActivateSylevexSt2DeviceRequest ActivationInfo { get; set; }
    public Guid InstallationId { get; set; }

    public ActivateSylevexSt2DeviceCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// The serial number is both the MessageId and the routing key, so repeated activations of one
    /// device share both.
    /// </summary>
    public override string MessageId => SerialNumber;
    public override string RoutingKey => SerialNumber;
}
