/*
 * Event unlinking a device from an account; the constructor accepts nullable ids, maps null to
 * Guid.Empty and stamps the author and current UTC time.
 */
namespace Galdelin.Domain.Events.Accounts.Devices;

public class DeviceRemovedFromAccountEvent : BaseEvent
{
    public DeviceRemovedFromAccountEvent()
    {
    }

    public DeviceRemovedFromAccountEvent(Guid? deviceUniqueId, Guid? accountUniqueId, string issuedBy)
    {
        DeviceId = deviceUniqueId ?? Guid.Empty;
        AccountId = accountUniqueId ?? Guid.Empty;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid DeviceId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Same stream formula as the assignment event, so adds and removals for an account's devices
    /// land in one stream.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixDevices}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixDevices;
}
