/*
 * Device request with no extra fields, answered with a byte array, routed by UniqueId, with a
 * fresh MessageId per read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class SendPollCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public SendPollCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
