/*
 * Request, answered with a byte array, that carries only the base device fields; it routes by the
 * device's UniqueId and gets a new MessageId GUID on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class GetCanConfigurationFromManufacturerCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public GetCanConfigurationFromManufacturerCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
