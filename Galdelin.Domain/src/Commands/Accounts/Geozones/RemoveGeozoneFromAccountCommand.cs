/*
 * Carries a MediatR request, answered with a bool, to remove one geozone from an account.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.Geozones;

public class RemoveGeozoneFromAccountCommand : BaseCommand, IRequest<bool>
{
	public RemoveGeozoneFromAccountCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid AccountGeozoneId { get; set; }
	/// <summary>
	/// The geozone id alone is used, and the account is not part of it.
	/// </summary>
	public override string MessageId => AccountGeozoneId.ToString();
	public override string RoutingKey => AccountId.ToString();
}
