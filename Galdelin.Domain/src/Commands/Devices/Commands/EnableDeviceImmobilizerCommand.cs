/*
 * Request, answered with a bool, to turn a device's immobilizer on; duration and engine-off
 * options are nullable so they can be left unset, and Identifier names the target.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class EnableDeviceImmobilizerCommand : BaseDeviceCommand, IRequest<bool>, IHasUniqueId
{
    public int? DurationInSeconds { get; set; }
    public bool? OnlyAfterEngineOff { get; set; }
    
    public string Identifier { get; set; }

    public EnableDeviceImmobilizerCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
