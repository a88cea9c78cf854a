/*
 * Carries a MediatR request, answered with a bool, to attach one object to an account.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Objects;

public class AssignObjectToAccountCommand : BaseCommand, IRequest<bool>
{
	public AssignObjectToAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid ObjectId { get; set; }
	/// <summary>
	/// One account and object pair always yields the same "account_object" id.
	/// </summary>
	public override string MessageId => $"{AccountId}_{ObjectId}";
	public override string RoutingKey => AccountId.ToString();
}
