/*
 * Event carrying a group's name, member objects and optional alarm configuration for an account.
 */
using Galdelin.Domain.Traits;

using Galdelin.Domain.Requests.AlarmDesk;

namespace Galdelin.Domain.Events.Accounts.Groups;

public class AccountGroupUpdatedEvent : BaseEvent, IHasUniqueId, IAccountEvent
{
    public AccountGroupUpdatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public string Name { get; set; }
    public IList<Guid> Objects { get; set; } = new List<Guid>();
    /// <summary>
    /// Sent beside AlarmsConfiguration, which may still be null.
    /// </summary>
    public bool HasCustomAlarmConfiguration { get; set; }
    public AlarmConfigurations? AlarmsConfiguration { get; set; }
    /// <summary>
    /// Unlike group assignment and removal, keyed by the group's own UniqueId under the groups
    /// prefix, so each group has its own stream.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixGroups}-{UniqueId}";
    public override string EventCategory => StreamPrefixes.NamePrefixGroups;
}
