/*
 * Event linking a device to an account; the three-argument constructor stamps the author and
 * current UTC time, while the parameterless one leaves every value for the caller to set.
 */
namespace Galdelin.Domain.Events.Accounts.Devices;

public class DeviceAssignedToAccountEvent : BaseEvent
{
    public DeviceAssignedToAccountEvent()
    {
    }

    public DeviceAssignedToAccountEvent(
        Guid deviceUniqueId,
        Guid accountUniqueId,
        string issuedBy
    )
    {
        DeviceId = deviceUniqueId;
        AccountId = accountUniqueId;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid DeviceId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Keyed by AccountId, not DeviceId, so all device assignments of one account share a stream
    /// under the devices prefix.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixDevices}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixDevices;
}
