/*
 * Carries the data for creating an account: a name, three optional CRM-shaped addresses (visiting,
 * shipping, billing), a BOBOID value, a parent id and an optional unique id.
 */
namespace Galdelin.Domain.Requests.Accounts;

public class CreateAccountFromCrmRequest : BaseRequest
{
    public string? Name { get; set; }

    public Addresses.CreateAddressCrmRequest? VisitingAddress { get; set; }

    public Addresses.CreateAddressCrmRequest? ShippingAddress { get; set; }

    public Addresses.CreateAddressCrmRequest? BillingAddress { get; set; }

    public string? BOBOID { get; set; }

    /// <summary>
    /// Non-nullable Guid, so a request that omits it reads as Guid.Empty rather than null.
    /// </summary>
    public Guid ParentId { get; set; }

    public Guid? UniqueId { get; set; }
}
