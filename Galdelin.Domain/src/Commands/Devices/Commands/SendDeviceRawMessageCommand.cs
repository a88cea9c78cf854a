/*
 * Request, answered with a bool, that carries a raw byte payload for one device; it routes by
 * UniqueId and gets a new MessageId GUID on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class SendDeviceRawMessageCommand : BaseDeviceCommand, IRequest<bool>, IHasUniqueId
{
    public byte[] Payload { get; set; }

    public SendDeviceRawMessageCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
