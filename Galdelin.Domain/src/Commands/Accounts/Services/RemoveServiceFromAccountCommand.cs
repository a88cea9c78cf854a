/*
 * Carries a MediatR request, answered with a bool, to remove an account's service entry, which is
 * named by its UniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Services;

public class RemoveServiceFromAccountCommand : BaseCommand, IRequest<bool>
{
	public RemoveServiceFromAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid UniqueId { get; set; }
	/// <summary>
	/// Built from the account and entry ids, so a repeated removal gives the same id.
	/// </summary>
	public override string MessageId => $"{AccountId}_{UniqueId}";
	public override string RoutingKey => AccountId.ToString();
}
