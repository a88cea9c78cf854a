/*
 * MediatR request, answered with a bool, that hands over one device's before-and-after picture for
 * an object. It carries the old and new location, the previous and updated metadata and status
 * lists, and the geofencing outcome. RoutingKey is the DeviceId, and MessageId is a fresh GUID per
 * read.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Objects;
using MediatR;

namespace Galdelin.Domain.Commands.AlarmDesk;

public class GenerateAlarmsCommand : BaseCommand, IRequest<bool>
{
    public Guid DeviceId { get; set; }
    public Guid ObjectId { get; set; }
    public LocationInfo OldLocation { get; set; }
    public LocationInfo NewLocation { get; set; }
    public IList<SimplifiedMetadataResponse> PreviousMetadata { get; set; }
    public IList<BaseSimplifiedDeviceStatusResponse> PreviousState { get; set; }
    public IList<SimplifiedMetadataResponse> UpdatedMetadata { get; set; }
    public IList<BaseSimplifiedDeviceStatusResponse> UpdatedState { get; set; }
    public GeofencingOutcome GeofencingResult { get; set; }

    public GenerateAlarmsCommand(string issuedBy) : base(issuedBy) {}

    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => DeviceId.ToString();
}
