/*
 * Request, answered with a byte array, that sets the input type of the pin named by Identifier; it
 * routes by device UniqueId and gets a fresh MessageId GUID on each read.
 */
using Galdelin.Domain.Enums;
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class ChangePinInputTypeCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public string Identifier { get; set; }
    public EInputType InputType { get; set; }

    public ChangePinInputTypeCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
