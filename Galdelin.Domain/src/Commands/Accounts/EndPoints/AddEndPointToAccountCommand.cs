/*
 * Carries a MediatR request, answered with a bool, to add a URL endpoint to an account, which is
 * keyed here by a long.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.EndPoints;

public class AddEndPointToAccountCommand : BaseCommand, IRequest<bool>
{
	public AddEndPointToAccountCommand(string issuedBy) : base(issuedBy)
	{
	}
	public long AccountId { get; set; }
	public string Url { get; set; }
	public override string MessageId => $"{AccountId}_{Url.PadRight(10).Remove(10)}";
	public override string RoutingKey => AccountId.ToString();
}
