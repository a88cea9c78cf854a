/*
 * Records a failed CRM account update: it repeats the name, debtor number, customer type and
 * parent alongside the error text. It is written to the same literal "accounts-{UniqueId}" stream.
 */
namespace Galdelin.Domain.Events.CRM.Accounts;

public class AccountCrmFailUpdatedEvent : BaseEvent
{
    public AccountCrmFailUpdatedEvent()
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
