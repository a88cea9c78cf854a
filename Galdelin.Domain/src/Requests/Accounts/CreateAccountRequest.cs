/*
 * Has the same fields as the CRM account-creation request, except that its three addresses use the
 * update-address type instead of the CRM address type.
 */
namespace Galdelin.Domain.Requests.Accounts;

public class CreateAccountRequest : BaseRequest
{
    public string? Name { get; set; }

    public Addresses.UpdateAddressRequest? VisitingAddress { get; set; }

    public Addresses.UpdateAddressRequest? ShippingAddress { get; set; }

    public Addresses.UpdateAddressRequest? BillingAddress { get; set; }

    public string? BOBOID { get; set; }

    public Guid ParentId { get; set; }

    public Guid? UniqueId { get; set; }
}
