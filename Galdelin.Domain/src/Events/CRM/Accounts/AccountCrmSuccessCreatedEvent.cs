/*
 * Records a successful CRM account creation with the account's name, debtor number, reseller
 * reference, invoicing address, contact, bank, tax and registration fields, description and
 * default working hours as text. Its stream id uses the literal "accounts-" prefix, which gives
 * the same stream as AccountCreatedEvent for the same UniqueId, so CRM results sit beside the
 * account's own events.
 */
using Galdelin.Domain.Responses.CRM.Accounts;
using Galdelin.Domain.Responses.CRM.BillingDeals;

namespace Galdelin.Domain.Events.CRM.Accounts;

public class AccountCrmSuccessCreatedEvent : BaseEvent
{
    #region Properties

    public AccountCrmSuccessCreatedEvent()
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

    public Guid? ParentId { get; set; }
    public Guid UniqueId { get; set; }

    public override string StreamId => $"accounts-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.accounts);

    #endregion
}
