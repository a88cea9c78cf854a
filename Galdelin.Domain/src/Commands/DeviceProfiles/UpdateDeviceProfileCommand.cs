/*
 * Abstract base for vendor-specific device profile updates, sent as a MediatR request answered
 * with a bool.
 */
using Galdelin.Domain.Requests.DeviceProfiles;
using MediatR;

namespace Galdelin.Domain.Commands.DeviceProfiles;

public abstract class UpdateDeviceProfileCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public string Name { get; set; }
    public string Description { get; set; }
    public Guid UniqueId { get; set; }
    public Guid? DeviceTypeId { get; set; }
    /// <summary>
    /// Starts empty, so subclasses and senders always get a non-null list.
    /// </summary>
    public IList<DeviceIoMappingRequest> Mappings { get; set; } = new List<DeviceIoMappingRequest>();
    protected UpdateDeviceProfileCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// MessageId and RoutingKey are both UniqueId, so repeated updates to one profile share both
    /// keys.
    /// </summary>
    public override string MessageId => UniqueId.ToString();
    public override string RoutingKey => UniqueId.ToString();
}
