/*
 * Carries account fields to push to CRM: identity, reseller reference, invoicing address, contact,
 * bank, tax and registration numbers, description, default working hours, countries as integer
 * codes and an optional parent. It is written to "accounts-{UniqueId}", the same stream the
 * account events use.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.AlarmDesk;

namespace Galdelin.Domain.Events.CRM.Accounts;

public class UpdateAccountCrmEvent : BaseEvent
{
    #region Properties

    public UpdateAccountCrmEvent()
    {
    }

    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string? ResellerReference { get; set; }
    public string? InvoicingAddress { get; set; }
    public string CustomerType { get; set; }
    public string? Website { get; set; }
    public string? PhoneNumber { get; set; }
    public string? BankAccount { get; set; }
    public string? VATNumber { get; set; }
    public string? KVKCOCNumber { get; set; }
    public string? Description { get; set; }
    public string? DefaultWorkingHours { get; set; }
    public Guid UniqueId { get; set; }
    public IList<int> Countries { get; set; }
    public Guid? ParentId { get; set; }
    public override string StreamId => $"accounts-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.accounts);

    #endregion
}
