/*
 * Request, answered with a byte array, that sets a voltage threshold for the target named by
 * Identifier; duration and engine-off options stay null when unset.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class ChangeDeviceVoltageThresholdCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public string Identifier { get; set; }
    public decimal VoltageThreshold { get; set; }
    public int? DurationInSeconds { get; set; }
    public bool? OnlyAfterEngineOff { get; set; }

    public ChangeDeviceVoltageThresholdCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// A new GUID is made on every read, so two reads of MessageId on one instance differ; routing
    /// always follows the device's UniqueId.
    /// </summary>
    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
