/*
 * Holds the identifier and new name for an account type update.
 */
namespace Galdelin.Domain.Commands.Accounts.AccountType;

public class UpdateAccountTypeCommand
{
	public int? Id { get; set; }
	public string Name { get; set; }
}
