/*
 * Extends the simplified account shape with type, industry, owner, three separate addresses, and
 * country and linked-object lists.
 */
using Galdelin.Domain.Responses.Addresses;
using Galdelin.Domain.Responses.Countries;
using Galdelin.Domain.Responses.Accounts.Users;

namespace Galdelin.Domain.Responses.Accounts;

public class AccountResponse : SimplifiedAccountResponse
{
    public AccountTypeResponse AccountType { get; set; }
    public AccountIndustryResponse AccountIndustry { get; set; }
    public UserResponse AccountOwner { get; set; }
    public AddressResponse VisitingAddress { get; set; }
    public AddressResponse ShippingAddress { get; set; }
    public AddressResponse BillingAddress { get; set; }


    /// <summary>
    /// Both lists start empty rather than null, while the reference-typed members above stay null
    /// until assigned.
    /// </summary>
    public IList<GroupCount> LinkedObjects { get; set; } = [];
    public IList<CountryResponse> Countries { get; set; } = [];
}

public class AccountTypeResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
}
