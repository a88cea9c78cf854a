/*
 * Request, answered with a byte array, that sets the polarity of the pin named by Identifier; it
 * routes by device UniqueId and gets a fresh MessageId GUID on each read.
 */
using Galdelin.Domain.Enums;
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class ChangePinPolarityCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public string Identifier { get; set; }
    public EPinPolarity Polarity { get; set; }

    public ChangePinPolarityCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
