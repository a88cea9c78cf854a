/*
 * Mirrors a CRM contact person record in which nearly every member is nullable, so absent values
 * arrive as null rather than defaults; Groups and ContactPersonTypes are arrays that start empty.
 */
namespace Galdelin.Domain.Responses.CRM.Accounts;

public class AccountManagerResponse
{
    public int Id { get; set; }
    public string Email { get; set; }
    public string? SecurityQuestion { get; set; }
    public string? SecurityAnswer { get; set; }
    public string? FirstName { get; set; }
    public string? InfixName { get; set; }
    public string? LastName { get; set; }
    public string? JobTitle { get; set; }
    /// <summary>
    /// Customer is nullable and links to an AccountCrmResponse.
    /// </summary>
    public AccountCrmResponse? Customer { get; set; }
    public int? Priority { get; set; }
    public string? Slug { get; set; }
    public bool? IsActive { get; set; }
    public DateTime? LastLogin { get; set; }
    public string? PhoneNumber { get; set; }
    public string? PhoneMobile { get; set; }
    public string? AdditionalPhoneNumber { get; set; }
    public bool? IsContactForOutages { get; set; }
    public bool? ReceiveSms { get; set; }
    public bool? AllowLogin { get; set; }
    public bool? AllowApiLogin { get; set; }
    /// <summary>
    /// FaEnabled and FaSecretConfirmed are nullable ints, not bools, unlike the neighbouring
    /// FaLoginEnableTrustComputer flag.
    /// </summary>
    public int? FaEnabled { get; set; }
    public int? FaSecretConfirmed { get; set; }
    public bool? FaLoginEnableTrustComputer { get; set; }
    public DateTime? FaLastAuthenticate { get; set; }
    public string? LastLoginIp { get; set; }
    public string? AdditionalEmail { get; set; }
    public GroupResponse[] Groups { get; set; } = [];
    public string? Language { get; set; }
    public ContactPersonTypeResponse[] ContactPersonTypes { get; set; } = [];
}

/// <summary>
/// A separate, minimal class in the CRM namespace with only an Id and an Alias, distinct from the
/// Groups-namespace GroupResponse that AccountGroupResponse derives from.
/// </summary>
public class GroupResponse
{
    public int Id { get; set; }
    public string? Alias { get; set; }
}

/// <summary>
/// Holds only an id and an optional title for a contact person type.
/// </summary>
public class ContactPersonTypeResponse
{
    public int Id { get; set; }
    public string? Title { get; set; }
}
