/*
 * Carries an optional Id and Name for updating an account type.
 */
namespace Galdelin.Domain.Requests.Accounts.AccountType;

public class UpdateAccountTypeRequest: BaseRequest
{
   public int? Id { get; set; }
   public string? Name { get; set; }
}
