/*
 * Carries an optional Id and Name for updating an account industry.
 */
namespace Galdelin.Domain.Requests.Accounts.AccountIndustry;

public class UpdateAccountIndustryRequest: BaseRequest
{
   public int? Id { get; set; }
   public string? Name { get; set; }
}
