/*
 * Holds the identifier and new name for an account industry update.
 */
namespace Galdelin.Domain.Commands.Accounts.AccountIndustry;

public class UpdateAccountIndustryCommand
{
	public int? Id { get; set; }
	public string Name { get; set; }
}
