/*
 * Records a successful CRM account update, carrying the account's identity, reseller, invoicing,
 * contact, bank, tax and registration fields, description and default working hours. It is stored
 * in the "accounts-{UniqueId}" stream.
 */
using Galdelin.Domain.Responses.CRM.Accounts;
using Galdelin.Domain.Responses.CRM.BillingDeals;

namespace Galdelin.Domain.Events.CRM.Accounts;

public class AccountCrmSuccessUpdatedEvent : BaseEvent
{
    #region Properties
    
    public AccountCrmSuccessUpdatedEvent()
    {
    }

    /// <summary>
    /// An integer Id is held next to the Guid UniqueId; only UniqueId feeds StreamId.
    /// </summary>
    public int Id { get; set; }
    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string? ResellerReference { get; set; }
    public string? InvoicingAddress { get; set; }
    public string CustomerType { get; set; }
    public string? Website { get; set; }
    public string? PhoneNumber { get; set; }
    public string BankAccount { get; set; }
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
