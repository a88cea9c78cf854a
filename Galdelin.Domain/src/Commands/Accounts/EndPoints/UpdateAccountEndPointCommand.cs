/*
 * Carries a MediatR request, answered with a bool, to change an account endpoint's URL, and
 * exposes its id through IHasUniqueId.
 */
using MediatR;

namespace Galdelin.Domain.Commands.Accounts.EndPoints;

public class UpdateAccountEndPointCommand : BaseCommand, IRequest<bool>, IHasUniqueId
{
	public UpdateAccountEndPointCommand(string issuedBy) : base(issuedBy)
	{
	}
	public Guid AccountId { get; set; }
	public Guid UniqueId { get; set; }
	public string Url { get; set; }
	/// <summary>
	/// Only the endpoint id is used, so two updates of one endpoint with different URLs share an
	/// id.
	/// </summary>
	public override string MessageId => UniqueId.ToString();
	public override string RoutingKey => AccountId.ToString();
}
