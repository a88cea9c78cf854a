/*
 * Models a CRM contract on top of the Id/Name base and embeds the full contractee account; its
 * dates and term are nullable, so missing values stay null.
 */
using Galdelin.Domain.Responses.CRM.Accounts;

namespace Galdelin.Domain.Responses.CRM.BillingDeals;

public class ContractCrmResponse : CrmBaseResponse
{
    public string Label { get; set; }
    public string ContracteeReference { get; set; }
    public AccountCrmResponse Contractee { get; set; }
    public DateTime? DateStart { get; set; }
    public DateTime? DateEnd { get; set; }
    public int? ContractTerm { get; set; }
    public string CostCenter { get; set; }
    public string PurchaseOrder { get; set; }
}
