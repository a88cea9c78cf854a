/*
 * Abstract MediatR request, answered with a bool, that carries a device profile's name,
 * description, optional device type and I/O mappings, and starts with an empty mappings list.
 */
using Galdelin.Domain.Requests.DeviceProfiles;
using MediatR;

namespace Galdelin.Domain.Commands.DeviceProfiles;

public abstract class CreateDeviceProfileCommand : BaseCommand, IRequest<bool>
{
    protected CreateDeviceProfileCommand(string issuedBy) : base(issuedBy)
    {
    }

    public string Name { get; set; }
    public string Description { get; set; }
    public Guid? DeviceTypeId { get; set; }
    public IList<DeviceIoMappingRequest> Mappings { get; set; } = new List<DeviceIoMappingRequest>();

    /// <summary>
    /// Name is both the MessageId and the routing key, so two profiles with the same name share
    /// both.
    /// </summary>
    public override string MessageId => Name;
    public override string RoutingKey => Name;
}
