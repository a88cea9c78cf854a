/*
 * Device request with no extra fields, answered with a byte array; it routes by UniqueId and gets
 * a fresh MessageId on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class ResetGPSDeviceCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public ResetGPSDeviceCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
