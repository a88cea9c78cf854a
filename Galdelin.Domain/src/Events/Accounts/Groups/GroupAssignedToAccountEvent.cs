/*
 * Event attaching a group to an account, with the same descriptive fields as the group update
 * event.
 */
using Galdelin.Domain.Traits;

using Galdelin.Domain.Requests.AlarmDesk;

namespace Galdelin.Domain.Events.Accounts.Groups;

public class GroupAssignedToAccountEvent : BaseEvent, IAccountEvent
{
    public GroupAssignedToAccountEvent()
    {
    }

    /// <summary>
    /// Sets only GroupId (from objectUniqueId), AccountId, Author and a UTC EventDate; Name,
    /// Objects and the alarm settings keep their defaults, Objects being an empty list.
    /// </summary>
    public GroupAssignedToAccountEvent(
        Guid objectUniqueId,
        Guid accountUniqueId,
        string issuedBy
    )
    {
        GroupId = objectUniqueId;
        AccountId = accountUniqueId;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid GroupId { get; set; }
    public Guid AccountId { get; set; }
    public string Name { get; set; }
    public IList<Guid> Objects { get; set; } = new List<Guid>();
    public bool HasCustomAlarmConfiguration { get; set; }
    public AlarmConfigurations? AlarmsConfiguration { get; set; }
    /// <summary>
    /// Goes to the account's stream, not the group's, unlike AccountGroupUpdatedEvent.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixAccounts}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixAccounts;
}
