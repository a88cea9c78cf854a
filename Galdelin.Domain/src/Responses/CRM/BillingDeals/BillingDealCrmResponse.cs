/*
 * Models one billing deal from the CRM, with nullable scalars so absent values stay null. Product
 * and BillingDealPeriod are slim Id/Name references. Contract is a full ContractCrmResponse, which
 * itself nests an AccountCrmResponse, so one deal can carry a three-level object graph.
 */
using Galdelin.Domain.Responses.CRM.Accounts;

namespace Galdelin.Domain.Responses.CRM.BillingDeals;

public class BillingDealCrmResponse
{
    /// <summary>
    /// Not derived from CrmBaseResponse, so this Id is nullable and the deal has no Name.
    /// </summary>
    public int? Id { get; set; }
    public string? Type { get; set; }
    public CrmBaseResponse Product { get; set; }
    public ContractCrmResponse Contract { get; set; }
    public CrmBaseResponse BillingDealPeriod { get; set; }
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
    public bool? IsDraft { get; set; }
    public bool? SendTerminationFee { get; set; }
    public string? PurchaseOrder { get; set; }
    public string? ComputedRelatedDescription { get; set; }
    public string? RelatedDescription { get; set; }
    public int? PreviousBillingDealId { get; set; }
    public int? RelatedBillingDealId { get; set; }
    public int? RelatedSalesBillingDealId { get; set; }
    public double? RateEnduser { get; set; }
}
