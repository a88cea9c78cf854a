/*
 * Adds no fields to the base device command; it is answered with a byte array, routed by UniqueId,
 * and gets a new MessageId GUID on every read.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Commands;

public class ConfigureAlarmClass4OutputCommand : BaseDeviceCommand, IRequest<byte[]>, IHasUniqueId
{
    public ConfigureAlarmClass4OutputCommand(string issuedBy) : base(issuedBy)
    {
    }

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
