/*
 * Request, answered with a byte array, that points a device at a file by URL and storage container
 * name; it routes by the device's UniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class SendPLFileDeviceCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public string FileUrl { get; set; }
    public string ContainerName { get; set; }

    public SendPLFileDeviceCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
