/*
 * Request, answered with a bool, that carries a device's editable state: identity, online flag,
 * battery, status, location, profile, SIM card and a set of optional behaviour settings, including
 * an input-to-output link between two pin ids with a trigger mode. It is tagged with the core
 * primary exchange and four queues, one each for the core, notification, transport and billing
 * services. Both the MessageId and the routing key are the device's UniqueId.
 */
using Galdelin.Domain.Commands.Attributes;
using Galdelin.Domain.Consts;
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.DeviceProfiles;
using MediatR;

namespace Galdelin.Domain.Commands.Devices;

[Topology(TopologyConsts.CorePrimaryExchange)]
[Queue(QueueConsts.UpdateDeviceCommandQueueNames.CoreService)]
[Queue(QueueConsts.UpdateDeviceCommandQueueNames.NotificationService)]
[Queue(QueueConsts.UpdateDeviceCommandQueueNames.TransportService)]
[Queue(QueueConsts.UpdateDeviceCommandQueueNames.BillingService)]
public class UpdateDeviceCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
    public string Name { get; set; }
    public string SerialNumber { get; set; }
    public Guid? DeviceTypeId { get; set; }
    public Guid? ObjectId { get; set; }
    public bool IsOnLine { get; set; }
    public string LastBatteryValue { get; set; }
    public EDeviceStatus? Status { get; set; }
    /// <summary>
    /// Mileage is an int here, while CreateDeviceCommand holds it as a double.
    /// </summary>
    public int? LastReportedMileage { get; set; }
    public DateTime? LastUpdated { get; set; }
    public LocationInfo LocationInfo { get; set; }
    public string ActivationCode { get; set; }
    public Guid? DeviceProfileId { get; set; }

    public bool? UseDriverAuthentication { get; set; }
    public bool? UseAccelerometerForIgnition { get; set; }
    public bool? EnableCanbusListening { get; set; }
    public int? ReportIntervalInSeconds { get; set; }
    public EEnvironment? Environment { get; set; }
    public bool? EnableInputToOutput { get; set; }
    public long? InputPinId { get; set; }
    public long? OutputPinId { get; set; }
    public ETriggerMode? TriggerMode { get; set; }
    public IList<DeviceIoMappingRequest> Mappings { get; set; }

    public Guid? SimCardId { get; set; }
    public Guid UniqueId { get; set; }

    public UpdateDeviceCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// MessageId is the UniqueId alone, so every update of one device carries the same MessageId
    /// whatever its contents.
    /// </summary>
    public override string MessageId => UniqueId.ToString();
    public override string RoutingKey => UniqueId.ToString();
}
