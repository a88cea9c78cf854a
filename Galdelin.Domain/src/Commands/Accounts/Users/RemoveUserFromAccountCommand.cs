/*
 * Carries a MediatR request, answered with a bool, to remove one user from an account.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Users;

public class RemoveUserFromAccountCommand : BaseCommand, IRequest<bool>
{
	public RemoveUserFromAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid UniqueId { get; set; }
	/// <summary>
	/// Each read creates a new Guid, so repeated removals of one user do not share an id.
	/// </summary>
	public override string MessageId => $"{Guid.NewGuid().ToString()}";
	public override string RoutingKey => AccountId.ToString();
}
