/*
 * Event detaching a group from an account.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Groups;

public class GroupRemovedFromAccountEvent : BaseEvent, IAccountEvent
{
    public GroupRemovedFromAccountEvent()
    {
    }

    /// <summary>
    /// Maps null ids to Guid.Empty, stores objectUniqueId as GroupId, and stamps the author and
    /// current UTC time.
    /// </summary>
    public GroupRemovedFromAccountEvent(Guid? objectUniqueId, Guid? accountUniqueId, string issuedBy)
    {
        GroupId = objectUniqueId ?? Guid.Empty;
        AccountId = accountUniqueId ?? Guid.Empty;
        Author = issuedBy;
        EventDate = DateTime.UtcNow;
    }

    public Guid GroupId { get; set; }
    public Guid AccountId { get; set; }
    /// <summary>
    /// Same account-keyed stream as the assignment event.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixAccounts}-{AccountId}";
    public override string EventCategory => StreamPrefixes.NamePrefixAccounts;
}
