/*
 * Plain address shape that the account commands reuse for billing, visiting and shipping
 * addresses. Id and CountryId are nullable, and all other fields are strings.
 */
namespace Galdelin.Domain.Commands.Addresses;

public class UpdateAddressCommand
{
    public long? Id { get; set; }
    public string Street { get; set; }
    public string HouseNumber { get; set; }
    public string Extension { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string PostalCode { get; set; }
    public string PhoneNumber { get; set; }
    public string Email { get; set; }
    public int? CountryId { get; set; }
}
