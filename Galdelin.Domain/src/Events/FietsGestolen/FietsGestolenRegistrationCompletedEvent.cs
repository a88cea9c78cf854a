
/*
 * Records a completed FietsGestolen registration: owner contact and address, brand, model, color,
 * frame, motor and lock numbers, insurance details, codes, and the linked account, device and
 * object ids.
 */
namespace Galdelin.Domain.Events.FietsGestolen;

public class FietsGestolenRegistrationCompletedEvent : BaseEvent
{
    /// <summary>
    /// The stream is keyed by Email, so all events for one address share a stream, and a null Email
    /// leaves only the prefix.
    /// </summary>
    public override string StreamId => $"fietsgestolen-{Email}";
    public override string EventCategory => "fietsgestolen";
    
    public string? Email { get; set; }
    public string? LastName { get; set; }
    public string? FirstName { get; set; }
    public string? Phone { get; set; }
    public string? Street { get; set; }
    public string? Number { get; set; }
    public string? Extension { get; set; }
    public string? City { get; set; }
    public string? ZipCode { get; set; }
    public string? Brand { get; set; }
    public string? Model { get; set; }
    public string? Color { get; set; }
    public string? FrameNumber { get; set; }
    public string? MotorNumber { get; set; }
    public string? LockNumber1 { get; set; }
    public string? LockNumber2 { get; set; }
    public string? InsuranceCompany { get; set; }
    public string? Dealer { get; set; }
    public string? PolicyNumber { get; set; }
    public string? VerificationCode { get; set; }
    public string? Barcode { get; set; }
    /// <summary>
    /// Unlike the string fields, these three ids are non-nullable, so they can never be null.
    /// </summary>
    public Guid AccountId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid ObjectId { get; set; }
    public string? TrackingDeviceSerialNumber { get; set; }
    public string? ServiceTypeName { get; set; }
    public string? RegistrationId { get; set; }
}
