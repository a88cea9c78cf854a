/*
 * Records a failed CRM update of a billing deal. It echoes the product and cost-center references,
 * contract and period ids, invoicer and invoicee, date range and billed-until date, billing type,
 * invoice label, unit, flags, purchase order, related-deal links and rates, plus the error text.
 * It carries the IHideFromSignalR trait and is stored in the objects-prefixed stream keyed by
 * UniqueId. Nearly every field is nullable, so unset parts of the request stay null.
 */
using Galdelin.Domain.Requests.CRM;
using Galdelin.Domain.Responses.CRM.Accounts;
using Galdelin.Domain.Responses.CRM.BillingDeals;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.CRM.BillingDeals;

public class BillingDealCrmFailUpdatedEvent : BaseEvent, IHideFromSignalR
{
    public BillingDealCrmFailUpdatedEvent()
    {
    }

    public string? Type { get; set; }
    public CreateCrmBaseRequest? Product { get; set; }
    public int? ContractId { get; set; }
    public int? BillingDealPeriodId { get; set; }
    /// <summary>
    /// Typed as object, so its shape is whatever the producer assigns.
    /// </summary>
    public object? ContractPurchase { get; set; }
    public int? OrderId { get; set; }
    public int? InvoicerId { get; set; }
    public int? InvoiceeId { get; set; }
    public DateTime? DateStart { get; set; }
    public DateTime? DateEnd { get; set; }
    public DateTime? BilledUntil { get; set; }
    public string? BillingType { get; set; }
    public string? InvoiceLineLabel { get; set; }
    public int? Unit { get; set; }
    public CreateCrmBaseRequest? CostCenter { get; set; }
    public bool? IsDraft { get; set; }
    public bool? SendTerminationFee { get; set; }
    public string? PurchaseOrder { get; set; }
    public string? ComputedRelatedDescription { get; set; }
    public string? RelatedDescription { get; set; }
    public int? PreviousBillingDealId { get; set; }
    public int? RelatedBillingDealId { get; set; }
    public int? RelatedSalesBillingDealId { get; set; }
    public double? RatePurchase { get; set; }
    public double? RateEnduser { get; set; }
    public int? MotherBillingDealId { get; set; }
    public Guid UniqueId { get; set; }
    public string Error { get; set; }

    public override string StreamId => $"objects-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.objects);
}
