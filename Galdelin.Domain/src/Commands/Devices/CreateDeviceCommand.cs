/*
 * Request, answered with a bool, that carries the fields of a new device, from name and serial
 * number to online flag, battery, status, mileage, location and profile; nullable ids and values
 * may be left unset.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;
using MediatR;

namespace Galdelin.Domain.Commands.Devices;

public class CreateDeviceCommand : BaseCommand, IRequest<bool>
{
    public string Name { get; set; }
    public string SerialNumber { get; set; }
    public Guid? DeviceTypeId { get; set; }
    public Guid? ObjectId { get; set; }
    public bool IsOnLine { get; set; }
    public string LastBatteryValue { get; set; }
    public EDeviceStatus? Status { get; set; }
    public double? LastReportedMileage { get; set; }
    public DateTime? LastUpdated { get; set; }
    public LocationInfo LocationInfo { get; set; }
    public Guid? DeviceProfileId { get; set; }

    public CreateDeviceCommand(string issuedBy) : base(issuedBy)
    {
    }

    /// <summary>
    /// The command id is the message id, so each creation has its own id.
    /// </summary>
    public override string MessageId => CommandId.ToString();
    /// <summary>
    /// The routing key is also CommandId rather than the serial number, so it always matches
    /// MessageId.
    /// </summary>
    public override string RoutingKey => CommandId.ToString();
}
