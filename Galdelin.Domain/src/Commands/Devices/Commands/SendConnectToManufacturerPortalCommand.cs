/*
 * Device request with no extra fields, answered with a byte array; it routes by the device's
 * UniqueId and gets a new MessageId GUID on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class SendConnectToManufacturerPortalCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public SendConnectToManufacturerPortalCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
