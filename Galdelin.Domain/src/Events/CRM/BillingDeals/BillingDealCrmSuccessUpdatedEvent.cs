/*
 * Records a successful CRM billing-deal update in response form: product and period as CRM
 * references, a contract response, ids, dates and billing details. Its draft and termination-fee
 * flags are integers, where the failure event has booleans. It carries the IHideFromSignalR trait
 * and goes into the objects-prefixed stream.
 */
using Galdelin.Domain.Requests.CRM;
using Galdelin.Domain.Responses.CRM.Accounts;
using Galdelin.Domain.Responses.CRM.BillingDeals;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.CRM.BillingDeals;

public class BillingDealCrmSuccessUpdatedEvent : BaseEvent, IHideFromSignalR
{
    public BillingDealCrmSuccessUpdatedEvent()
    {
    }
    
    public int? Id { get; set; }
    public string? Type { get; set; }
    public CrmBaseResponse? Product { get; set; }
    public ContractCrmResponse Contract { get; set; }
    public CrmBaseResponse? BillingDealPeriod { get; set; }
    public int? OrderId { get; set; }
    public int? InvoicerId { get; set; }
    public int? InvoiceeId { get; set; }
    public DateTime? DateStart { get; set; }
    public DateTime? DateEnd { get; set; }
    public DateTime? BilledUntil { get; set; }
    public string? BillingType { get; set; }
    public string? InvoiceLineLabel { get; set; }
    public int? Unit { get; set; }
    public string? CostCenter { get; set; }
    public int? IsDraft { get; set; }
    public int? SendTerminationFee { get; set; }
    public string? PurchaseOrder { get; set; }
    public string? ComputedRelatedDescription { get; set; }
    public string? RelatedDescription { get; set; }
    public int? PreviousBillingDealId { get; set; }
    public int? RelatedBillingDealId { get; set; }
    public int? RelatedSalesBillingDealId { get; set; }
    public double? RateEnduser { get; set; }
    /// <summary>
    /// Nullable here; when it is null, the interpolation leaves nothing after the hyphen and
    /// StreamId is just "objects-".
    /// </summary>
    public Guid? UniqueId { get; set; }

    public override string StreamId => $"objects-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.objects);
}
