/*
 * Carries a MediatR request, answered with a bool, to remove an account endpoint that is named by
 * its UniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.EndPoints;

public class RemoveEndPointFromAccountCommand : BaseCommand, IRequest<bool>
{
	public RemoveEndPointFromAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public long AccountId { get; set; }
	public Guid UniqueId { get; set; }
	/// <summary>
	/// Built from the account and the endpoint id, so repeating one removal gives the same id.
	/// </summary>
	public override string MessageId => $"{AccountId}_{UniqueId}";
	public override string RoutingKey => AccountId.ToString();
}
