/*
 * MediatR request, whose handler answers with a bool, to configure time tracking on a device with
 * an optional voltage threshold and an identifier. It extends BaseDeviceCommand, and issuedBy is
 * passed straight to the base constructor.
 */
namespace Galdelin.Domain.Events.Devices.TimeTracking;

using Galdelin.Domain.Commands.Devices.Commands;
using Galdelin.Domain.Events.Devices.Immobilizer;
using MediatR;

public class ConfigureDeviceTimeTrackingCommand : BaseDeviceCommand, IRequest<bool>, IHasUniqueId
{
    public ConfigureDeviceTimeTrackingCommand(string issuedBy) : base(issuedBy)
    {
    }

    public double? VoltageThreshold { get; set; }
    public string Identifier { get; set; }

    /// <summary>
    /// MessageId and RoutingKey both return UniqueId as a string, so every message for one id
    /// shares a routing key.
    /// </summary>
    public override string MessageId => UniqueId.ToString();
    public override string RoutingKey => UniqueId.ToString();
}
