/*
 * Event opening a device subscription for an account, recording its start date, the starting user
 * and whether it came from a migration.
 */
namespace Galdelin.Domain.Events.Accounts.Devices.Subscriptions;

public class AccountDeviceSubscriptionCreatedEvent : BaseEvent
{
    public AccountDeviceSubscriptionCreatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public Guid SubscriptionId { get; set; }
    public DateTime StartDate { get; set; }
    public Guid StartUserId { get; set; }
    public bool IsMigration { get; set; }
    /// <summary>
    /// Split by UniqueId and by the UTC month at read time, so ids read in different months name
    /// different streams.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixDevices}-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => StreamPrefixes.NamePrefixDevices;
}
