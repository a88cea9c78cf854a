/*
 * Carries the full list of integer country ids for an account.
 */
namespace Galdelin.Domain.Requests.Accounts.Countries;

public class ReplaceAccountCountriesRequest : BaseRequest
{
   /// <summary>
   /// Countries has no initializer, so it stays null unless the sender sets it.
   /// </summary>
   public IList<int> Countries { get; set; }
}
