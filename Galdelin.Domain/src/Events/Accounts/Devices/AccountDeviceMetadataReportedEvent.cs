/*
 * Event carrying the field values a device reported, one ReportedPayloadInfo each, tied to the
 * message that produced them through OriginatingMessageId.
 */
namespace Galdelin.Domain.Events.Accounts.Devices;

public class AccountDeviceMetadataReportedEvent : BaseEvent
{
    public AccountDeviceMetadataReportedEvent()
    {
    }

    public Guid OriginatingMessageId { get; set; }
    public Guid DeviceId { get; set; }
    public string SerialNumber { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Starts empty, so readers get an empty list rather than null unless something assigns null.
    /// </summary>
    public IList<ReportedPayloadInfo> ReportedMetadata { get; set; } = new List<ReportedPayloadInfo>();
    /// <summary>
    /// One stream per device within an account: accounts prefix, AccountId, devices prefix and
    /// DeviceId, joined by hyphens.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixAccounts}-{AccountId}-{StreamPrefixes.NamePrefixDevices}-{DeviceId}";
    public override string EventCategory => StreamPrefixes.NamePrefixDevices;
}

/// <summary>
/// Value is typed object, so record equality compares it with object.Equals.
/// </summary>
public record ReportedPayloadInfo(
    Guid FieldId,
    string FieldName,
    object Value);
