/*
 * Carries a MediatR request, answered with a bool, to delete one point of interest from an
 * account.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.PointsOfInterest;

public class DeleteAccountPointOfInterestCommand : BaseCommand, IRequest<bool>
{
	public DeleteAccountPointOfInterestCommand(string issuedBy) : base(issuedBy)
	{
	}

	public Guid AccountId { get; set; }
	public Guid PointOfInterestId { get; set; }
	/// <summary>
	/// The point's id alone is used, and the account is not part of it.
	/// </summary>
	public override string MessageId => $"{PointOfInterestId.ToString()}";
	public override string RoutingKey => AccountId.ToString();
}
