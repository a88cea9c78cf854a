
/*
 * Holds a new device's starting state, including its last reported battery, mileage and speed
 * readings with their dates, plus its profile and activation code.
 */
namespace Galdelin.Domain.Events.Devices;

public class DeviceCreatedEvent : BaseEvent, IHasUniqueId
{
    /// <summary>
    /// DateTime.UtcNow is read each time StreamId is read, so two reads on either side of a UTC
    /// month boundary give two different stream names.
    /// </summary>
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public string? Name { get; set; }
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
    public long DeviceTypeId { get; set; }
    public long? ObjectId { get; set; }
    public bool IsOnLine { get; set; }
    public string? LastBatteryValue { get; set; }
    public DateTime? LastReportedBatteryValueDate { get; set; }
    public int? LastReportedMileage { get; set; }
    public DateTime? LastReportedMileageDate { get; set; }
    public double? LastReportedSpeed { get; set; }
    public DateTime? LastReportedSpeedDate { get; set; }
    public DateTime? InstallationDate { get; set; }
    public string? Status { get; set; }
    public Guid? DeviceProfileId { get; set; }
    public string? ActivationCode { get; set; }
}
