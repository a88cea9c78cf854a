/*
 * Carries the fields for creating an address, all optional strings, so a sender can leave any of
 * them null.
 */
namespace Galdelin.Domain.Requests.Accounts.Addresses;

public class CreateAddressCrmRequest : BaseRequest
{
   public string? Street { get; set; }
   public string? HouseNumber { get; set; }
   public string? Extension { get; set; }
   public string? City { get; set; }
   public string? State { get; set; }
   public string? PostalCode { get; set; }
   public string? PhoneNumber { get; set; }
   public string? Email { get; set; }
   /// <summary>
   /// Country is a string here, while UpdateAddressRequest takes an int CountryId.
   /// </summary>
   public string? CountryId { get; set; }
}
