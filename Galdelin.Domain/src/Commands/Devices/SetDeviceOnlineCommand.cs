/*
 * Request, answered with a bool, that sets a device's online flag by serial number; MessageId is a
 * new GUID on each read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices;

public class SetDeviceOnlineCommand : BaseCommand, IRequest<bool>
{
    public SetDeviceOnlineCommand(string issuedBy) : base(issuedBy)
    {
    }

    public string SerialNumber { get; set; }
    public bool IsOnline { get; set; }
    
    public override string MessageId => Guid.NewGuid().ToString();

    /// <summary>
    /// The command routes by SerialNumber, since it carries no UniqueId.
    /// </summary>
    public override string RoutingKey => SerialNumber;
}
