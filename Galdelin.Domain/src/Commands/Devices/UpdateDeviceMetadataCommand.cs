/*
 * Request whose handler answers with an ObjectIconUpdatedEvent. It carries the metadata payloads a
 * device reported, its reported location, its serial number and an originating message id, and is
 * tagged for the core, migration, transport and notification queues.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Events.Accounts.Devices;
using Galdelin.Domain.Events.Locations;
using Galdelin.Domain.Events.Objects;
using MediatR;

namespace Galdelin.Domain.Commands.Devices;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.UpdateDeviceMetadataCommandQueueNames.CoreService)]
[Queue(QueueConsts.UpdateDeviceMetadataCommandQueueNames.MigrationService)]
[Queue(QueueConsts.UpdateDeviceMetadataCommandQueueNames.TransportService)]
[Queue(QueueConsts.UpdateDeviceMetadataCommandQueueNames.NotificationService)]
public class UpdateDeviceMetadataCommand : BaseCommand, IRequest<ObjectIconUpdatedEvent>, IHasUniqueId
{
    public UpdateDeviceMetadataCommand(string issuedBy) : base(issuedBy)
    {
    }

    public Guid UniqueId { get; set; }
    public Guid OriginatingMessageId { get; set; }
    public string SerialNumber { get; set; }
    /// <summary>
    /// The list starts empty through a collection expression, so it is null only if a caller sets
    /// it so.
    /// </summary>
    public IList<ReportedPayloadInfo> ReportedMetadata { get; set; } = [];
    public LocationReportedEvent ReportedLocation { get; set; }
        
    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
