/*
 * Carries contract-shaped data in the CRM root namespace. It has the same members as
 * ContractCrmResponse, but the dates and term are non-nullable, so absent values read as
 * DateTime.MinValue and 0.
 */
using Galdelin.Domain.Responses.CRM.Accounts;

namespace Galdelin.Domain.Responses.CRM;

public class OrderDetailsTrackedObjectResponse : CrmBaseResponse
{
    public string Label { get; set; }
    public string ContracteeReference { get; set; }
    public AccountCrmResponse Contractee { get; set; }
    public DateTime DateStart { get; set; }
    public DateTime DateEnd { get; set; }
    public int ContractTerm { get; set; }
    public string CostCenter { get; set; }
    public string PurchaseOrder { get; set; }
}
