/*
 * Device request answered with a byte array, routed by UniqueId, with a new MessageId GUID on each
 * read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class SendEmergencyModeCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    /// <summary>
    /// Unless the sender overrides them, the defaults are 4 messages at 30-second intervals.
    /// </summary>
    public int NumberOfMessages { get; set; } = 4;
    public int IntervalInSeconds { get; set; } = 30;

    public SendEmergencyModeCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
