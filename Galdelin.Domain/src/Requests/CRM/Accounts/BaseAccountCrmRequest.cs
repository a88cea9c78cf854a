/*
 * Defines the shared CRM account payload and two subclasses: the create subclass adds nothing,
 * while the update subclass adds an integer Id. Visit and invoice addresses are nested
 * LocationRequest objects. Most values are nullable strings, and the referenced ids are integers
 * rather than the Guids used by the other request types.
 */
namespace Galdelin.Domain.Requests.CRM.Accounts;

public class BaseAccountCrmRequest
{
    public string? Name { get; set; }

    public string? CocNumber { get; set; }

    public string? Reference { get; set; }

    public string? Reference2 { get; set; }

    public string? InvoiceEmail { get; set; }

    /// <summary>
    /// Nullable ints, so an omitted id stays null instead of becoming 0.
    /// </summary>
    public int? DefaultBillingDealPeriodId { get; set; }

    public int? CommissionProfileId { get; set; }

    public string? PaymentMethod { get; set; }

    public string? BankAccount { get; set; }

    public string? Bic { get; set; }

    public string? DebtorNumber { get; set; }

    public string? ResellerReference { get; set; }

    public string? Phonenumber { get; set; }

    public string? Fax { get; set; }

    public string? Website { get; set; }

    public string? Language { get; set; }

    public int? PaymentTerm { get; set; }

    public string? MandateReference { get; set; }

    public DateTime? MandateDate { get; set; }

    public string? VatReversedCharge { get; set; }

    public string? VatRegistrationNumber { get; set; }
    public string? Parent { get; set; }
    public LocationRequest? VisitLocation { get; set; }
    public LocationRequest? InvoiceLocation { get; set; }

    public string? CustomerType { get; set; }
    public string? AccountManager { get; set; }
}

public class CreateAccountCrmRequest : BaseAccountCrmRequest
{
} 

public class LocationRequest
{
    public string? Street { get; set; }

    /// <summary>
    /// Non-nullable int, so an omitted house number becomes 0; any suffix goes in Extension.
    /// </summary>
    public int Housenumber { get; set; }

    public string? Extension { get; set; }

    public string? Zipcode { get; set; }

    public string? Country { get; set; }

    public string? City { get; set; }

    public string? Attention { get; set; }
}

public class UpdateAccountCrmRequest : BaseAccountCrmRequest
{
    /// <summary>
    /// Non-nullable int, so an omitted Id reads as 0.
    /// </summary>
    public int Id { get; set; }
}
