/*
 * Models account data read from the CRM. AccountCrmResponse holds billing, payment, VAT and
 * contact details, and nests LocationResponse addresses, an account manager, and CrmBaseResponse
 * references for the parent and the customer type. CrmBaseResponse is the shared Id-and-Name shape
 * that most CRM responses here inherit or use for slim nested references.
 */
namespace Galdelin.Domain.Responses.CRM.Accounts;

public class AccountCrmResponse : CrmBaseResponse
{
    public string CocNumber { get; set; }
    public string Reference { get; set; }
    public string Reference2 { get; set; }
    public string InvoiceEmail { get; set; }
    public string PaymentMethod { get; set; }
    public string PaymentMethodOnetime { get; set; }
    public string BankAccount { get; set; }
    public string Bic { get; set; }
    public string DebtorNumber { get; set; }
    public string ResellerReference { get; set; }
    public string Phonenumber { get; set; }
    public string Fax { get; set; }
    public string Website { get; set; }
    public string Language { get; set; }
    public int? PaymentTerm { get; set; }
    public int? PaymentTermOnetime { get; set; }
    public int? DefaultBillingDealPeriodId { get; set; }
    public int? CommissionProfileId { get; set; }
    public string MandateReference { get; set; }
    public string MandateReference2 { get; set; }
    /// <summary>
    /// MandateDate and VatReversedCharge are raw strings, so callers must parse them before using
    /// them as a date or a flag.
    /// </summary>
    public string MandateDate { get; set; }
    public string VatReversedCharge { get; set; }
    public string VatRegistrationNumber { get; set; }
    /// <summary>
    /// Nullable, so an absent flag reads as null rather than false.
    /// </summary>
    public bool? IsActive { get; set; }
    public CrmBaseResponse Parent { get; set; }
    public LocationResponse VisitLocation { get; set; }
    public LocationResponse InvoiceLocation { get; set; }
    public CrmBaseResponse CustomerType { get; set; }
    public AccountManagerResponse AccountManager { get; set; }
}

public class LocationResponse
{
    public string Street { get; set; }
    /// <summary>
    /// Non-nullable, so an absent house number reads as 0, not null.
    /// </summary>
    public int Housenumber { get; set; }
    public string Extension { get; set; }
    public string Zipcode { get; set; }
    public string Country { get; set; }
    public string City { get; set; }
    public string Attention { get; set; }
}

public class CrmBaseResponse
{
    /// <summary>
    /// A non-nullable int, so a reference that arrives without an id reads as 0.
    /// </summary>
    public int Id { get; set; }
    public string Name { get; set; }
}
