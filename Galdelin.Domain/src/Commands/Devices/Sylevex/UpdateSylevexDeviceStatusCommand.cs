/*
 * Request, answered with a bool, that carries a device's optional RSSI and SNR readings, its LPWAN
 * network, its DevEUI and a reported location; it is tagged for both the core and the migration
 * service queues.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Events.Locations;
using MediatR;

namespace Galdelin.Domain.Commands.Devices.Sylevex;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.UpdateSylevexDeviceStatusCommandQueueNames.CoreService)]
[Queue(QueueConsts.UpdateSylevexDeviceStatusCommandQueueNames.MigrationService)]
public class UpdateSylevexDeviceStatusCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public Guid UniqueId { get; set; }
    public double? Rssi { get; set; }
    public double? Snr { get; set; }

    public ELpWanNetworks Network { get; set; }
    public string DevEui { get; set; }
    public LocationReportedEvent ReportedLocation { get; set; }

    public UpdateSylevexDeviceStatusCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// MessageId is a new GUID on each read, while routing by UniqueId keeps one device's status
    /// updates on the same key.
    /// </summary>
    public override string MessageId => Guid.NewGuid().ToString();
    public override string RoutingKey => UniqueId.ToString();
}
