/*
 * Records a failed CRM account creation: it repeats the submitted name, debtor number, customer
 * type and parent alongside the error text. The literal "accounts-" prefix matches the lowercased
 * enum name used by the other account events.
 */
namespace Galdelin.Domain.Events.CRM.Accounts;

public class AccountCrmFailCreatedEvent : BaseEvent
{
    public AccountCrmFailCreatedEvent()
    {
    }

    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string CustomerType { get; set; }
    public Guid? ParentId { get; set; }
    public Guid UniqueId { get; set; }
    public string Error { get; set; }

    public override string StreamId => $"accounts-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.accounts);
}
