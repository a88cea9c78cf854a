/*
 * Records the creation of an account with its name, debtor number, customer type, optional parent
 * and reference key, and appends it to that account's own stream.
 */
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Accounts;

public class AccountCreatedEvent : BaseEvent
{
    public AccountCreatedEvent()
    {
    }

    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string CustomerType { get; set; }
    public Guid? ParentId { get; set; }
    public Guid UniqueId { get; set; }
    public string? ReferenceKey { get; set; }
    
    /// <summary>
    /// The prefix is the enum member's identifier text, lowercased, so renaming that member changes
    /// the stream names of new events.
    /// </summary>
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.accounts).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.accounts);
}
