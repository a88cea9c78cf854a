/*
 * Carries the full editable state of an account after an update: identity and registration fields,
 * working-hours settings, countries, owner, billing and payment details, and alarm configuration.
 * Apart from the core name, debtor number and customer type, most fields are nullable, so a
 * consumer sees null wherever no value was set. Like the other account events, it is keyed to the
 * account stream by UniqueId.
 */
using Galdelin.Domain.Traits;
using Galdelin.Domain.Responses.CRM.Accounts;
using Galdelin.Domain.Responses.CRM.BillingDeals;
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Enums;
using Galdelin.Domain.WorkingHours;

namespace Galdelin.Domain.Events.Accounts;

public class AccountUpdatedEvent : BaseEvent
{
    public AccountUpdatedEvent()
    {
    }

    public string Name { get; set; }
    public string DebtorNumber { get; set; }
    public string? ResellerReference { get; set; }
    public string CustomerType { get; set; }
    public string? Website { get; set; }
    public string? ReferenceKey { get; set; }
    public string? KVKCOCNumber { get; set; }
    public string? Description { get; set; }
    public EWorkingHoursType WorkingHoursType { get; set; }
    public WorkingHoursScheduleInfo WorkingHours { get; set; }
    /// <summary>
    /// Countries are held as integer codes; with no initializer, the list is null until a producer
    /// assigns one.
    /// </summary>
    public IList<int> Countries { get; set; }
    public Guid? ParentId { get; set; }
    public Guid UniqueId { get; set; }
    
    public string? AccountNumber { get; set; }
    
    public int? AccountType { get; set; }
    
    public int? AccountIndustry { get; set; }
    
    public string? BOBOID { get; set; }
    
    public string? Notes { get; set; }
    
    public Guid? AccountOwnerUniqueId { get; set; }
    
    public string? MultiViewerId { get; set; }
    
    public string? AFASDebitNumber { get; set; }
    
    public string? BankAccount { get; set; }
    
    public string? VATNumber { get; set; }
    
    public string? VATShifted { get; set; }
    
    public int? PaymentTermInDays { get; set; }
    
    public EPaymentMethod? PaymentMethod { get; set; }
    
    public AlarmConfigurations? AlarmsConfiguration { get; set; }
        
    public bool? TerminateSubscriptionsAtUninstallDate { get; set; }

    /// <summary>
    /// For a given UniqueId this gives the same stream id as the create, activate and deactivate
    /// events, so all of them share one per-account stream.
    /// </summary>
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.accounts).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.accounts);
}
