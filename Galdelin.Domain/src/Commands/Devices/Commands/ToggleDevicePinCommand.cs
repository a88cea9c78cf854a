/*
 * Request, answered with a byte array, that switches the pin named by Identifier on or off via
 * Enabled; the duration and engine-off conditions stay null when unset.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class ToggleDevicePinCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public string Identifier { get; set; }
    public bool Enabled { get; set; }
    public int? DurationInSeconds { get; set; }
    public bool? OnlyAfterEngineOff { get; set; }

    public ToggleDevicePinCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
