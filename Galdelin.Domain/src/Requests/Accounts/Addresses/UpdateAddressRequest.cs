/*
 * Carries the fields for updating an address, which is picked by a long Id rather than a Guid.
 */
namespace Galdelin.Domain.Requests.Accounts.Addresses;

public class UpdateAddressRequest : BaseRequest
{
   /// <summary>
   /// Id is nullable, so the request itself does not require it.
   /// </summary>
   public long? Id { get; set; }
   public string? Street { get; set; }
   public string? HouseNumber { get; set; }
   public string? Extension { get; set; }
   public string? City { get; set; }
   public string? State { get; set; }
   public string? PostalCode { get; set; }
   public string? PhoneNumber { get; set; }
   public string? Email { get; set; }
   /// <summary>
   /// Country is an int here, while CreateAddressCrmRequest takes it as a string.
   /// </summary>
   public int? CountryId { get; set; }
}
